using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using CALTARIX.Exceptions;
using CALTARIX.Exceptions.CALTARIX_Token;
using CALTARIX.Extensions;
using CALTARIX.IO;
using CALTARIX.Resources.Idiomas;
using CALTARIX.Winforms.Componentes;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXErro;
using frmBuscar_Cliente = BriveVan.Componentes.CALTARIXFormularios.Busca.frmBuscar_Cliente;
using frmBuscar_Inventario = BriveVan.Componentes.CALTARIXFormularios.Busca.frmBuscar_Inventario;
using frmBuscar_Produto = BriveVan.Componentes.CALTARIXFormularios.Busca.Produtos.frmBuscar_Produto;
using frmBuscar_Usuario_Grupo = BriveVan.Componentes.CALTARIXFormularios.Busca.Usuarios_Grupos.frmBuscar_Usuario_Grupo;
using BriveVan.Componentes.CALTARIXPivotTable;
using BriveVan.Componentes.Extensoes;
using BriveVan.Estoque.Kardex;
using BriveVan.Estoque.Quarentena;
using BriveVan.Faturamento.Vale;
using BriveVan.Fiscal.Entrada_Documentos;
using BriveVan.Global;
using BriveVan.Idiomas;
using BriveVan.Objetos;
using BriveVan.Objetos.Inventario;
using BriveVan.Financeiro.Manutencao_Titulos.Titulo_Pagar;
using BriveVan.Financeiro.Manutencao_Titulos.Titulo_Receber;
using BriveVan.Producao.Manutencao_OP.Ordem_Producao;
using BriveVan.Vendas.Fluxo_Vendas.Orcamento;
using BriveVan.Vendas.Fluxo_Vendas.Pedido_Venda;
using BriveVan._Painel_Controle;
using BriveVan._Painel_Controle.Eventos;
using BriveVan._Util;
using BriveVan._Util.Formularios_Busca;
using BriveVan._Util.Seguranca;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using Unimake.Unidanfe;
using Unimake.Unidanfe.Configurations;

namespace BriveVan
{
	public static class Util
	{
		/// <summary>
		/// Backing field for FormularioMDI. Trabalho and Progresso read it directly as
		/// Util.myFormularioMDI, and every status-bar, wait-form and progress update is skipped
		/// while it is null.
		/// </summary>
		private static mdiPrincipal myFormularioMDI;

		/// <summary>
		/// Main window used as MdiParent by Abrir_Formulario_Filho and by the Navegacao_Rapida
		/// methods that open non-modal screens; it must be assigned before those are called or the
		/// forms open as top-level windows.
		/// </summary>
		public static mdiPrincipal FormularioMDI
		{
			get
			{
				return myFormularioMDI;
			}
			set
			{
				myFormularioMDI = value;
			}
		}

		/// <summary>
		/// Opens a child form by name through reflection. Unless several instances are allowed, an
		/// open child whose Name matches is activated instead and nothing is created. The new
		/// instance always gets Util.FormularioMDI as parent, not objMdiForm_Pai, which is only
		/// used to pick the assembly. The built name must match a public type with a parameterless
		/// constructor.
		/// </summary>
		public static void Abrir_Formulario_Filho(Form objMdiForm_Pai, string sNamespace_Formulario_Filho, string sNome_Formulario_Filho, bool bPermitir_Varias_Intancias = false)
		{
			// GetUpperBound(0) is Length - 1, so with no open children it is -1 and the search
			// loop below does not run.
			int upperBound = objMdiForm_Pai.MdiChildren.GetUpperBound(0);
			// Stays true when a new instance has to be created; cleared once an existing child has
			// been brought forward.
			bool flag = true;
			if (!bPermitir_Varias_Intancias)
			{
				for (int num = 0; num <= upperBound; num++)
				{
					// Matches on each child's Name property, ignoring case, so reuse works only
					// when the child's Name equals sNome_Formulario_Filho; two different types
					// with the same Name would be treated as one.
					if (objMdiForm_Pai.MdiChildren[num].Name.ToUpper() == sNome_Formulario_Filho.ToUpper())
					{
						objMdiForm_Pai.MdiChildren[num].Activate();
						flag = false;
						break;
					}
				}
			}
			if (!flag)
			{
				return;
			}
			object obj = null;
			Assembly assembly;
			string formCompleto = string.Empty;
			// A namespace containing "BriveVan.Vertical." in any case is loaded from
			// BriveVan.Vertical.dll, a relative path resolved from the current directory. That
			// namespace must be given in full, since the type name is namespace.name.
			if (sNamespace_Formulario_Filho.ToUpper().IndexOf("BriveVan.Vertical.".ToUpper()) >= 0)
			{
				assembly = Assembly.LoadFrom("BriveVan.Vertical.dll");
				formCompleto = string.Format("{0}.{1}", sNamespace_Formulario_Filho, sNome_Formulario_Filho);
			}
			else
			{
				// The type is searched in the parent form's assembly, while the name prefix comes
				// from the executing assembly's name, so both have to agree after the Replace
				// below.
				assembly = Assembly.GetAssembly(objMdiForm_Pai.GetType());
				if (sNamespace_Formulario_Filho.Trim() == string.Empty)
				{
					// Other namespaces are relative to the executing assembly's name. Example:
					// assembly "PelriNor", namespace "Vendas" and form "frmX" give
					// "PelriNor.Vendas.frmX", which the Replace below turns into
					// "BriveVan.Vendas.frmX".
					formCompleto = string.Format("{0}.{1}", Assembly.GetExecutingAssembly().GetName().Name.ToString(), sNome_Formulario_Filho);
				}
				else
				{
					formCompleto = string.Format("{0}.{1}.{2}", Assembly.GetExecutingAssembly().GetName().Name.ToString(), sNamespace_Formulario_Filho, sNome_Formulario_Filho);
				}
				// Replace changes every occurrence of "PelriNor." in the name, not only the
				// prefix.
				formCompleto = formCompleto.Replace("PelriNor.", "BriveVan.");
			}
			// Assembly.CreateInstance returns null when no type has this exact full name, and the
			// cast on the next line then fails with a NullReferenceException.
			obj = assembly.CreateInstance(formCompleto);
			((Form)obj).MdiParent = Util.FormularioMDI;
			// Pumps pending window messages after the parent is assigned and before the form is
			// shown and activated.
			Application.DoEvents();
			((Form)obj).Show();
			((Form)obj).Activate();
		}

		/// <summary>
		/// Opens a form whose constructor arguments come from a menu record: the menu with ID_Menu
		/// is loaded, and each of its Pagina_Alvo.Args values is passed in order. A non-modal form
		/// is shown without an MDI parent; a modal one ends the busy state first and is disposed
		/// after it closes.
		/// </summary>
		public static void Abrir_Formulario(Form objMdiForm_Pai, string sNamespace_Formulario_Filho, string sNome_Formulario_Filho, bool bModal, string ID_Menu)
		{
			object obj = null;
			Assembly assembly = Assembly.GetAssembly(objMdiForm_Pai.GetType());
			string formCompleto = string.Empty;
			if (sNamespace_Formulario_Filho.Trim() == string.Empty)
			{
				formCompleto = string.Format("{0}.{1}", Assembly.GetExecutingAssembly().GetName().Name.ToString(), sNome_Formulario_Filho);
			}
			else
			{
				formCompleto = string.Format("{0}.{1}.{2}", Assembly.GetExecutingAssembly().GetName().Name.ToString(), sNamespace_Formulario_Filho, sNome_Formulario_Filho);
			}
			formCompleto = formCompleto.Replace("PelriNor.", "BriveVan.");
			// Declared outside the try so the finally block can close it even when loading the
			// menu or creating the form throws.
			CALTARIX.ConexaoSqlClient objConexao = null;
			try
			{
				objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				BriveVan.Objetos.clsMenu objMenu = new BriveVan.Objetos.clsMenu(Util.Sessao.Sessao_Atual, objConexao);
				// Guid.Parse throws FormatException for a malformed ID_Menu; the finally block
				// still closes the connection before the exception leaves the method.
				objMenu.ID = Guid.Parse(ID_Menu);
				objMenu.Carregar();
				// Type.GetType on the assembly returns null for an unknown name, and
				// Activator.CreateInstance then throws ArgumentNullException.
				Type type = assembly.GetType(formCompleto);
				// The argument count picks the constructor: with two stored Args, for example, the
				// values from Pegar_Valor are placed in a two-element array and
				// Activator.CreateInstance looks for a constructor whose two parameters accept
				// those values in that order.
				if (objMenu.Pagina_Alvo.Args.Count > 0)
				{
					object[] argsObjs = new object[objMenu.Pagina_Alvo.Args.Count];
					for (int num = 0; num < objMenu.Pagina_Alvo.Args.Count; num++)
					{
						argsObjs[num] = objMenu.Pagina_Alvo.Args[num].Pegar_Valor();
					}
					obj = Activator.CreateInstance(type, argsObjs);
				}
				else
				{
					obj = Activator.CreateInstance(type);
				}
			}
			finally
			{
				// Closes only a connection that is still open, so a failure while opening it does
				// not cause a second error here.
				if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
				{
					objConexao.Fechar();
				}
			}
			// The non-modal form gets no MdiParent here, so it opens as its own window and is not
			// disposed by this method.
			if (!bModal)
			{
				((Form)obj).Show();
				((Form)obj).Activate();
			}
			else
			{
				// The busy state is ended before the modal dialog so the wait form and wait cursor
				// are not left over it.
				if (Util.Trabalho.Trabalhando)
				{
					Util.Trabalho.Descansar();
				}
				((Form)obj).ShowDialog();
				((Form)obj).Dispose();
				// The reference is dropped after Dispose; nothing later in the method uses the
				// form.
				obj = null;
			}
		}

		/// <summary>
		/// Layout rules shared by the screens: constants, builders for the filter-panel buttons and
		/// the bottom confirm/cancel bar, and the standard set-up of maintenance list screens with
		/// ribbon, grid, pivot and filter dock panel.
		/// </summary>
		internal static class Guidelines
		{
			/// <summary>
			/// Gap in pixels; the bottom bar built by _Ajustar_UI_Tela_Alreraa uses the same
			/// 4-pixel spacing as literals.
			/// </summary>
			public const int cntEspacamento_Padrao = 4;

			/// <summary>
			/// Button width in pixels; _Ajustar_UI_Tela_Alreraa uses the same 95 as a literal for
			/// both of its buttons.
			/// </summary>
			public const int cntLargura_Botao = 95;

			/// <summary>
			/// Both heights are 30, the same fixed height _Ajustar_UI_Tela_Alreraa gives its
			/// buttons.
			/// </summary>
			public const int cntAltura_Botao_16 = 30;

			public const int cntAltura_Botao_32 = 30;

			/// <summary>
			/// Adds an 89x36 "clear filters" button to the top-right corner of the filter
			/// container, 3 pixels from the right and top edges. Example: a container 600 wide
			/// gives X = 600 - 89 - 3 = 508. The Top|Right anchor keeps it in that corner when the
			/// container is resized later, so the container's width should already be set when this
			/// runs.
			/// </summary>
			public static void Criar_Botao_Limpar_Filtros(string sNome_Componente, Control objFiltros_Container, Action actionLimpar_Filtros)
			{
				SimpleButton simpleButton = new SimpleButton()
				{
					Anchor = AnchorStyles.Top | AnchorStyles.Right
				};
				simpleButton.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_32.Limpar_Filtros, ImageLocation.TopCenter, ImageAlignToText.LeftCenter);
				Size size = new Size(89, 36);
				simpleButton.Size = size;
				// Checked arithmetic throws OverflowException instead of wrapping if the width
				// subtraction overflows.
				simpleButton.Location = new Point(checked(objFiltros_Container.Width - simpleButton.Size.Width - 3), 3);
				simpleButton.Name = sNome_Componente;
				simpleButton.TabStop = false;
				simpleButton.Text = Compartilhado.RES_LBL_00016;
				simpleButton.CALTARIX_Criar_SuperToolTip(Compartilhado.RES_LBL_00016, CALTARIX.Resources.Icones_16.Tela_Cheia_2, Compartilhado.RES_LBL_00015);
				// The action is captured and called on every click; passing null only fails when
				// the button is clicked.
				simpleButton.Click += delegate(object sender, EventArgs e)
				{
					actionLimpar_Filtros();
				};
				objFiltros_Container.Controls.Add(simpleButton);
			}

			/// <summary>
			/// Overload without a dock manager, so clicking the button only runs the refresh action
			/// and leaves the filter panel as it is.
			/// </summary>
			public static void Criar_Botao_Atualizar_Grid(string sNome_Componente, Control objFiltros_Container, Action actionAtualizar_Grid)
			{
				Util.Guidelines._Criar_Botao_Atualizar_Grid(sNome_Componente, objFiltros_Container, actionAtualizar_Grid, null);
			}

			/// <summary>
			/// Overload that also re-docks the filter panel to the top before each refresh.
			/// </summary>
			public static void Criar_Botao_Atualizar_Grid(string sNome_Componente, Control objFiltros_Container, Action actionAtualizar_Grid, DockManager dockManager_Geral)
			{
				Util.Guidelines._Criar_Botao_Atualizar_Grid(sNome_Componente, objFiltros_Container, actionAtualizar_Grid, dockManager_Geral);
			}

			/// <summary>
			/// Adds an 89x49 refresh button under the clear button: the clear button ends at 3 + 36
			/// = 39, so Y = 41 leaves a 2-pixel gap. With a dock manager, each click first docks
			/// the filter panel to the top, which brings back a panel the expand button left
			/// floating and maximized, and then runs the refresh action.
			/// </summary>
			private static void _Criar_Botao_Atualizar_Grid(string sNome_Componente, Control objFiltros_Container, Action actionAtualizar_Grid, DockManager dockManager_Geral)
			{
				SimpleButton simpleButton = new SimpleButton()
				{
					Anchor = AnchorStyles.Top | AnchorStyles.Right
				};
				simpleButton.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_32.Atualizar, ImageLocation.TopCenter, ImageAlignToText.LeftCenter);
				Size size = new Size(89, 49);
				simpleButton.Size = size;
				simpleButton.Location = new Point(checked(objFiltros_Container.Width - simpleButton.Size.Width - 3), 41);
				simpleButton.Name = sNome_Componente;
				simpleButton.TabStop = false;
				simpleButton.Text = Compartilhado.RES_LBL_00006;
				simpleButton.CALTARIX_Criar_SuperToolTip(Compartilhado.RES_LBL_00006, CALTARIX.Resources.Icones_16.Tela_Cheia_2, Compartilhado.RES_LBL_00019);
				simpleButton.Click += delegate(object sender, EventArgs e)
				{
					if (dockManager_Geral != null)
					{
						// The panel named "dockPanel_Filtros_Servidor" is preferred; without it
						// the first panel is used, so the dock manager must hold at least one
						// panel.
						if (dockManager_Geral.Panels["dockPanel_Filtros_Servidor"] == null)
						{
							dockManager_Geral.Panels[0].Dock = DockingStyle.Top;
						}
						else
						{
							dockManager_Geral.Panels["dockPanel_Filtros_Servidor"].Dock = DockingStyle.Top;
						}
					}
					actionAtualizar_Grid();
				};
				objFiltros_Container.Controls.Add(simpleButton);
			}

			/// <summary>
			/// Builds a bar with the cancel/close button only: it passes a null confirmation
			/// action, so the confirm button is not created even though Ok is passed as its type.
			/// </summary>
			internal static void Ajustar_UI_Tela_Alreraa(XtraForm objForm, Util.Guidelines.eTamanho_Imagem_Botao Tamanho_Imagem_Botao, Util.Guidelines.eTipo_Acao_Desistencia Tipo_Acao_Desistencia, Action actionDesistencia)
			{
				Util.Guidelines._Ajustar_UI_Tela_Alreraa(objForm, Tamanho_Imagem_Botao, Util.Guidelines.eTipo_Acao_Confirmacao.Ok, Tipo_Acao_Desistencia, null, actionDesistencia);
			}

			/// <summary>
			/// Builds the full bottom bar with both the confirm and the cancel/close button.
			/// </summary>
			internal static void Ajustar_UI_Tela_Alreraa(XtraForm objForm, Util.Guidelines.eTamanho_Imagem_Botao Tamanho_Imagem_Botao, Util.Guidelines.eTipo_Acao_Confirmacao Tipo_Acao_Confirmacao, Util.Guidelines.eTipo_Acao_Desistencia Tipo_Acao_Desistencia, Action actionConfirmacao, Action actionDesistencia)
			{
				Util.Guidelines._Ajustar_UI_Tela_Alreraa(objForm, Tamanho_Imagem_Botao, Tipo_Acao_Confirmacao, Tipo_Acao_Desistencia, actionConfirmacao, actionDesistencia);
			}

			/// <summary>
			/// Adds a 38-pixel panel docked to the bottom of the form with the buttons
			/// right-aligned on it: cancel/close at X = panel width - 95 - 4 and, when there is a
			/// confirm action, confirm 99 pixels to its left. Example: a 500-pixel panel gives 401
			/// and 302, both at Y = 4. The form also gets a fixed icon, no control box and a
			/// centered start position.
			/// </summary>
			private static void _Ajustar_UI_Tela_Alreraa(XtraForm objForm, Util.Guidelines.eTamanho_Imagem_Botao Tamanho_Imagem_Botao, Util.Guidelines.eTipo_Acao_Confirmacao Tipo_Acao_Confirmacao, Util.Guidelines.eTipo_Acao_Desistencia Tipo_Acao_Desistencia, Action actionConfirmacao, Action actionDesistencia)
			{
				// The form grows by 38 pixels for either image size, the same height as the panel,
				// so the panel does not cover the content already on the form.
				if (Tamanho_Imagem_Botao != Util.Guidelines.eTamanho_Imagem_Botao.Imagem_16)
				{
					objForm.Height = checked(objForm.Height + 38);
				}
				else
				{
					objForm.Height = checked(objForm.Height + 38);
				}
				objForm.Icon = Icon.FromHandle(CALTARIX.Resources.Icones_16.Atmos_1.GetHicon());
				// Without the control box the title bar has no close button, so the buttons on
				// this bar are the form's own way out.
				objForm.ControlBox = false;
				objForm.StartPosition = FormStartPosition.CenterScreen;
				PanelControl panelControl = new PanelControl()
				{
					BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Default,
					Dock = DockStyle.Bottom,
					Location = new Point(0, 0),
					Name = "panelControl_Container"
				};
				if (Tamanho_Imagem_Botao == Util.Guidelines.eTamanho_Imagem_Botao.Imagem_16)
				{
					Size size = new Size(objForm.Width, 38);
					panelControl.Size = size;
				}
				else
				{
					Size size1 = new Size(objForm.Width, 38);
					panelControl.Size = size1;
				}
				panelControl.TabIndex = 0;
				panelControl.TabStop = false;
				objForm.Controls.Add(panelControl);
				// The cancel/close button is right-anchored at the bottom, so it keeps its
				// distance from the right edge when the form is resized.
				SimpleButton simpleButton = new SimpleButton()
				{
					Anchor = AnchorStyles.Bottom | AnchorStyles.Right,
					Location = new Point(checked(panelControl.Width - 95 - 4), 4),
					Name = "simpleButton_Desistir",
					TabIndex = 0
				};
				if (Tamanho_Imagem_Botao == Util.Guidelines.eTamanho_Imagem_Botao.Imagem_16)
				{
					simpleButton.Image = CALTARIX.Resources.Icones_16.Fechar;
					Size size2 = new Size(95, 30);
					simpleButton.Size = size2;
				}
				else
				{
					simpleButton.Image = CALTARIX.Resources.Icones_32.Fechar;
					Size size3 = new Size(95, 30);
					simpleButton.Size = size3;
				}
				simpleButton.ImageLocation = ImageLocation.TopCenter;
				simpleButton.ImageToTextAlignment = ImageAlignToText.LeftCenter;
				// Cancelar shows one caption and any other value shows the Fechar caption.
				if (Tipo_Acao_Desistencia == Util.Guidelines.eTipo_Acao_Desistencia.Cancelar)
				{
					simpleButton.Text = Compartilhado.RES_LBL_00011;
				}
				else
				{
					simpleButton.Text = Compartilhado.RES_LBL_00012;
				}
				// The button sets no DialogResult and does not close the form by itself; whatever
				// should happen, closing included, is left to actionDesistencia, and a null action
				// makes the click do nothing.
				simpleButton.Click += delegate(object sender, EventArgs e)
				{
					if (actionDesistencia != null)
					{
						actionDesistencia();
					}
				};
				panelControl.Controls.Add(simpleButton);
				// The confirm button exists only when there is a confirmation action, so its click
				// always has an action to call.
				if (actionConfirmacao != null)
				{
					SimpleButton simpleButton1 = new SimpleButton()
					{
						Anchor = AnchorStyles.Bottom | AnchorStyles.Right,
						Location = new Point(checked(checked(simpleButton.Location.X - 95) - 4), 4),
						Name = "simpleButton_Confirmar",
						ImageLocation = ImageLocation.TopCenter,
						ImageToTextAlignment = ImageAlignToText.LeftCenter,
						TabIndex = 0
					};
					if (Tamanho_Imagem_Botao == Util.Guidelines.eTamanho_Imagem_Botao.Imagem_16)
					{
						Size size4 = new Size(95, 30);
						simpleButton1.Size = size4;
					}
					else
					{
						Size size5 = new Size(95, 30);
						simpleButton1.Size = size5;
					}
					// Caption and icon follow the confirmation type; Selecionar reuses the Ok icon
					// with its own caption. The image size chosen by Tamanho_Imagem_Botao only
					// changes the icon, since both sizes give the button the same 95x30.
					if (Tipo_Acao_Confirmacao == Util.Guidelines.eTipo_Acao_Confirmacao.Ok)
					{
						simpleButton1.Text = Compartilhado.RES_LBL_00007;
						if (Tamanho_Imagem_Botao == Util.Guidelines.eTamanho_Imagem_Botao.Imagem_16)
						{
							simpleButton1.Image = CALTARIX.Resources.Icones_16.Ok;
						}
						else
						{
							simpleButton1.Image = CALTARIX.Resources.Icones_32.Ok;
						}
					}
					else if (Tipo_Acao_Confirmacao == Util.Guidelines.eTipo_Acao_Confirmacao.Salvar)
					{
						simpleButton1.Text = Compartilhado.RES_LBL_00009;
						if (Tamanho_Imagem_Botao == Util.Guidelines.eTamanho_Imagem_Botao.Imagem_16)
						{
							simpleButton1.Image = CALTARIX.Resources.Icones_16.Salvar;
						}
						else
						{
							simpleButton1.Image = CALTARIX.Resources.Icones_32.Salvar;
						}
					}
					else if (Tipo_Acao_Confirmacao == Util.Guidelines.eTipo_Acao_Confirmacao.Selecionar)
					{
						simpleButton1.Text = Compartilhado.RES_LBL_00010;
						if (Tamanho_Imagem_Botao == Util.Guidelines.eTamanho_Imagem_Botao.Imagem_16)
						{
							simpleButton1.Image = CALTARIX.Resources.Icones_16.Ok;
						}
						else
						{
							simpleButton1.Image = CALTARIX.Resources.Icones_32.Ok;
						}
					}
					else if (Tipo_Acao_Confirmacao == Util.Guidelines.eTipo_Acao_Confirmacao.Processar)
					{
						simpleButton1.Text = Compartilhado.RES_LBL_00008;
						if (Tamanho_Imagem_Botao == Util.Guidelines.eTamanho_Imagem_Botao.Imagem_16)
						{
							simpleButton1.Image = CALTARIX.Resources.Icones_16.Processar;
						}
						else
						{
							simpleButton1.Image = CALTARIX.Resources.Icones_32.Processar;
						}
					}
					// The confirm button text is bold, which sets it apart from the cancel/close
					// button.
					simpleButton1.Font = new System.Drawing.Font(simpleButton1.Font, System.Drawing.FontStyle.Bold);
					simpleButton1.Click += delegate(object sender, EventArgs e)
					{
						actionConfirmacao();
					};
					panelControl.Controls.Add(simpleButton1);
				}
			}

			/// <summary>
			/// Standard set-up of maintenance list screens: ribbon images and close button,
			/// read-only grid appearance, the filter dock panel, tab-page icons, saved grid or
			/// pivot layouts, and the clear, refresh and expand buttons on the filter container.
			/// </summary>
			internal static class Tela_Manutencao
			{
				/// <summary>
				/// Oldest variant: it requires a dock panel named "dockPanel_Filtros_Servidor"
				/// (there is no fallback to the first panel here) and always shows the expand
				/// button with the filter panel auto-hidden.
				/// </summary>
				internal static void Ajustar_UI(RibbonControl objRibbonControl, GridView objGridView, DockManager dockManager_Geral, Control objFiltros_Container, Action actionAtualizar_Grid, Action actionLimpar_Filtros)
				{
					Util.Guidelines.Dev.RibbonControl.Ajustar_UI_Tela_Manutencao(objRibbonControl);
					// Grid look shared by every variant: not editable, wrapped headers,
					// auto-filter row, horizontal lines and zebra rows, footer and grouping panel,
					// with no record indicator, no vertical lines and no selection checkboxes.
					ExtGridView.GridView_Atributos gridViewAtributo = new ExtGridView.GridView_Atributos()
					{
						Editavel = DevExpress.Utils.DefaultBoolean.False,
						Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
						Quebrar_Linha_Row = false,
						Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
						Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
						Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
						Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
						Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
						Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
						Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
						Exibir_Checkbox_Selecao = false,
						Exibir_Foco_Na_Selecao = true
					};
					objGridView.CALTARIX_Ajustar_UI(gridViewAtributo);
					Util.Guidelines.Dev.DockPanel.Ajustar_UI_Tela_Manutencao(dockManager_Geral.Panels["dockPanel_Filtros_Servidor"], true, DockVisibility.AutoHide);
					Util.Guidelines.Tela_Manutencao.Ajustar_UI_Filtros(objFiltros_Container, dockManager_Geral, actionAtualizar_Grid, actionLimpar_Filtros, true);
				}

				/// <summary>
				/// Variant with one grid and an optional pivot table: grid layouts are loaded when
				/// the options component and a layout ID are given, pivot layouts when a pivot
				/// table is given. bEsconder_Filtros starts the filter panel auto-hidden instead of
				/// visible.
				/// </summary>
				internal static void Ajustar_UI(RibbonControl objRibbonControl, GridView objGridView, DockManager dockManager_Geral, Control objFiltros_Container, CALTARIXOpcoesGridView objEVRANOOpcoesGridView, string sGrid_Layout_ID, CALTARIXPivotTable objEVRANOPivotTable, string sPivot_Layout_ID, Action actionAtualizar_Grid, Action actionLimpar_Filtros, bool bExibir_Botao_Expandir_Filtros, bool bEsconder_Filtros)
				{
					// FindForm requires the ribbon to be on a form already; the form's icon is
					// replaced with the list icon.
					objRibbonControl.FindForm().Icon = Icon.FromHandle(CALTARIX.Resources.Icones_32.Lista_1.GetHicon());
					Util.Guidelines.Dev.RibbonControl.Ajustar_UI_Tela_Manutencao(objRibbonControl);
					ExtGridView.GridView_Atributos gridViewAtributo = new ExtGridView.GridView_Atributos()
					{
						Editavel = DevExpress.Utils.DefaultBoolean.False,
						Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
						Quebrar_Linha_Row = false,
						Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
						Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
						Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
						Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
						Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
						Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
						Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
						Exibir_Checkbox_Selecao = false,
						Exibir_Foco_Na_Selecao = true
					};
					objGridView.CALTARIX_Ajustar_UI(gridViewAtributo);
					DockVisibility dockVisibility = DockVisibility.Visible;
					if (bEsconder_Filtros)
					{
						dockVisibility = DockVisibility.AutoHide;
					}
					// Falls back to the first dock panel when none has the standard filter-panel
					// name.
					if (dockManager_Geral.Panels["dockPanel_Filtros_Servidor"] == null)
					{
						Util.Guidelines.Dev.DockPanel.Ajustar_UI_Tela_Manutencao(dockManager_Geral.Panels[0], bExibir_Botao_Expandir_Filtros, dockVisibility);
					}
					else
					{
						Util.Guidelines.Dev.DockPanel.Ajustar_UI_Tela_Manutencao(dockManager_Geral.Panels["dockPanel_Filtros_Servidor"], bExibir_Botao_Expandir_Filtros, dockVisibility);
					}
					// Controls.Find with searchAll true looks through every nested control, so
					// these tab pages are found wherever they sit; a control with one of these
					// names must be an XtraTabPage, since the as cast gives null otherwise.
					if (objRibbonControl.FindForm().Controls.Find("xtraTabPage_Pivot", true).FirstOrDefault<Control>() != null)
					{
						(objRibbonControl.FindForm().Controls.Find("xtraTabPage_Pivot", true).FirstOrDefault<Control>() as DevExpress.XtraTab.XtraTabPage).Image = CALTARIX.Resources.Icones_16.PivotTable;
					}
					if (objRibbonControl.FindForm().Controls.Find("xtraTabPage_Sintetico", true).FirstOrDefault<Control>() != null)
					{
						(objRibbonControl.FindForm().Controls.Find("xtraTabPage_Sintetico", true).FirstOrDefault<Control>() as DevExpress.XtraTab.XtraTabPage).Image = CALTARIX.Resources.Icones_16.Tabela_Sintetico;
					}
					if (objRibbonControl.FindForm().Controls.Find("xtraTabPage_Analitico", true).FirstOrDefault<Control>() != null)
					{
						(objRibbonControl.FindForm().Controls.Find("xtraTabPage_Analitico", true).FirstOrDefault<Control>() as DevExpress.XtraTab.XtraTabPage).Image = CALTARIX.Resources.Icones_16.Tabela_Analitico;
					}
					// Only the first RibbonStatusBar placed directly on the form is hidden; the
					// break stops after it and nested status bars are not searched.
					foreach (RibbonStatusBar controlsOfType in objRibbonControl.FindForm().Controls.OfType<RibbonStatusBar>())
					{
						controlsOfType.Visible = false;
						break;
					}
					if (objEVRANOOpcoesGridView != null)
					{
						objEVRANOOpcoesGridView.CALTARIX_GridView_Controlado = objGridView;
						// A blank layout ID leaves the grid with its design-time layout and only
						// links the options component to it.
						if (!string.IsNullOrWhiteSpace(sGrid_Layout_ID))
						{
							objEVRANOOpcoesGridView.CALTARIX_Carregar_Layouts(Guid.Parse(sGrid_Layout_ID), Util.Logon.Usuario_Logado);
						}
					}
					// With a pivot table, sPivot_Layout_ID must parse as a Guid, since its layouts
					// are loaded first; the grid tab of the pivot component is then hidden when
					// the ID is not blank.
					if (objEVRANOPivotTable != null)
					{
						objEVRANOPivotTable.CALTARIX_Carregar_Layouts_PivotTable(Guid.Parse(sPivot_Layout_ID), Util.Logon.Usuario_Logado);
						if (!string.IsNullOrWhiteSpace(sPivot_Layout_ID))
						{
							objEVRANOPivotTable.CALTARIX_Esconder_Tab(CALTARIXPivotTable.eTAB_Selecionado.TAB_Grid);
						}
					}
					// Filter buttons are added last, and Ajustar_UI_Filtros runs the clear action
					// once, so the screen opens with its filters reset.
					Util.Guidelines.Tela_Manutencao.Ajustar_UI_Filtros(objFiltros_Container, dockManager_Geral, actionAtualizar_Grid, actionLimpar_Filtros, bExibir_Botao_Expandir_Filtros);
				}

				/// <summary>
				/// Variant for screens with several grids or pivot tables, each described by one
				/// Ambiente. Every entry is set up on its own: a grid gets the standard look,
				/// optional selection checkboxes and its saved layout; a pivot table gets its grid
				/// tab hidden and its saved layout.
				/// </summary>
				internal static void Ajustar_UI(RibbonControl objRibbonControl, DockManager dockManager_Geral, Control objFiltros_Container, Action actionAtualizar_Grid, Action actionLimpar_Filtros, bool bExibir_Botao_Expandir_Filtros, bool bEsconder_Filtros, params Util.Guidelines.Tela_Manutencao.Ambiente[] Ambientes)
				{
					objRibbonControl.FindForm().Icon = Icon.FromHandle(CALTARIX.Resources.Icones_32.Lista_1.GetHicon());
					Util.Guidelines.Dev.RibbonControl.Ajustar_UI_Tela_Manutencao(objRibbonControl);
					DockVisibility dockVisibility = DockVisibility.Visible;
					if (bEsconder_Filtros)
					{
						dockVisibility = DockVisibility.AutoHide;
					}
					if (dockManager_Geral.Panels["dockPanel_Filtros_Servidor"] == null)
					{
						Util.Guidelines.Dev.DockPanel.Ajustar_UI_Tela_Manutencao(dockManager_Geral.Panels[0], bExibir_Botao_Expandir_Filtros, dockVisibility);
					}
					else
					{
						Util.Guidelines.Dev.DockPanel.Ajustar_UI_Tela_Manutencao(dockManager_Geral.Panels["dockPanel_Filtros_Servidor"], bExibir_Botao_Expandir_Filtros, dockVisibility);
					}
					if (objRibbonControl.FindForm().Controls.Find("xtraTabPage_Pivot", true).FirstOrDefault<Control>() != null)
					{
						(objRibbonControl.FindForm().Controls.Find("xtraTabPage_Pivot", true).FirstOrDefault<Control>() as DevExpress.XtraTab.XtraTabPage).Image = CALTARIX.Resources.Icones_16.PivotTable;
					}
					if (objRibbonControl.FindForm().Controls.Find("xtraTabPage_Sintetico", true).FirstOrDefault<Control>() != null)
					{
						(objRibbonControl.FindForm().Controls.Find("xtraTabPage_Sintetico", true).FirstOrDefault<Control>() as DevExpress.XtraTab.XtraTabPage).Image = CALTARIX.Resources.Icones_16.Tabela_Sintetico;
					}
					if (objRibbonControl.FindForm().Controls.Find("xtraTabPage_Analitico", true).FirstOrDefault<Control>() != null)
					{
						(objRibbonControl.FindForm().Controls.Find("xtraTabPage_Analitico", true).FirstOrDefault<Control>() as DevExpress.XtraTab.XtraTabPage).Image = CALTARIX.Resources.Icones_16.Tabela_Analitico;
					}
					foreach (RibbonStatusBar controlsOfType in objRibbonControl.FindForm().Controls.OfType<RibbonStatusBar>())
					{
						controlsOfType.Visible = false;
						break;
					}
					Util.Guidelines.Tela_Manutencao.Ambiente[] ambienteArray = Ambientes;
					int num = 0;
					// An empty params array skips the per-entry set-up and only the ribbon, dock
					// panel and filter buttons are adjusted.
					while (num < checked((int)ambienteArray.Length))
					{
						Util.Guidelines.Tela_Manutencao.Ambiente ambiente = ambienteArray[num];
						// The grid is checked first; the Ambiente constructors set only one of
						// Grid and PivotTable, so each entry takes exactly one branch.
						if (ambiente.Grid != null)
						{
							ExtGridView.GridView_Atributos gridViewAtributo = new ExtGridView.GridView_Atributos()
							{
								Editavel = DevExpress.Utils.DefaultBoolean.False,
								Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
								Quebrar_Linha_Row = false,
								Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
								Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
								Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
								Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
								Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
								Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
								Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
								Exibir_Checkbox_Selecao = ambiente.Exibir_Checkbox_Selecao,
								Exibir_Foco_Na_Selecao = true
							};
							ambiente.Grid.CALTARIX_Ajustar_UI(gridViewAtributo);
							if (ambiente.EVRANOOpcoesGridView != null)
							{
								ambiente.EVRANOOpcoesGridView.CALTARIX_GridView_Controlado = ambiente.Grid;
								if (!string.IsNullOrWhiteSpace(ambiente.Layout_ID))
								{
									ambiente.EVRANOOpcoesGridView.CALTARIX_Carregar_Layouts(Guid.Parse(ambiente.Layout_ID), Util.Logon.Usuario_Logado);
								}
							}
						}
						else if (ambiente.PivotTable != null)
						{
							// Pivot entries always have their grid tab hidden, whether or not a
							// layout ID is given.
							ambiente.PivotTable.CALTARIX_Esconder_Tab(CALTARIXPivotTable.eTAB_Selecionado.TAB_Grid);
							if (!string.IsNullOrWhiteSpace(ambiente.Layout_ID))
							{
								ambiente.PivotTable.CALTARIX_Carregar_Layouts_PivotTable(Guid.Parse(ambiente.Layout_ID), Util.Logon.Usuario_Logado);
							}
						}
						num = checked(num + 1);
					}
					Util.Guidelines.Tela_Manutencao.Ajustar_UI_Filtros(objFiltros_Container, dockManager_Geral, actionAtualizar_Grid, actionLimpar_Filtros, bExibir_Botao_Expandir_Filtros);
				}

				/// <summary>
				/// Adds the clear button at Y = 3, the refresh button at Y = 41 and, when asked, an
				/// 89x28 expand button at Y = 92 (41 + 49 = 90 plus a 2-pixel gap), all
				/// right-aligned. It then calls actionLimpar_Filtros once; both actions must be
				/// non-null.
				/// </summary>
				internal static void Ajustar_UI_Filtros(Control objFiltros_Container, DockManager dockManager_Geral, Action actionAtualizar_Grid, Action actionLimpar_Filtros, bool bExibir_Botao_Expandir_Filtros)
				{
					objFiltros_Container.TabStop = false;
					Util.Guidelines.Criar_Botao_Limpar_Filtros("simpleButton_Limpar_Filtros", objFiltros_Container, actionLimpar_Filtros);
					Util.Guidelines._Criar_Botao_Atualizar_Grid("simpleButton_Atualizar_Grid", objFiltros_Container, actionAtualizar_Grid, dockManager_Geral);
					if (bExibir_Botao_Expandir_Filtros)
					{
						SimpleButton simpleButton = new SimpleButton()
						{
							Anchor = AnchorStyles.Top | AnchorStyles.Right
						};
						simpleButton.Appearance.Options.UseTextOptions = true;
						simpleButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
						simpleButton.ImageLocation = ImageLocation.TopCenter;
						simpleButton.Image = CALTARIX.Resources.Icones_16.Tela_Cheia_2;
						Size size = new Size(89, 28);
						simpleButton.Size = size;
						simpleButton.Location = new Point(checked(checked(objFiltros_Container.Width - simpleButton.Size.Width) - 3), 92);
						simpleButton.Name = "simpleButton_Expandir_Filtros";
						simpleButton.TabStop = false;
						simpleButton.Text = Compartilhado.RES_LBL_00014;
						simpleButton.CALTARIX_Criar_SuperToolTip(Compartilhado.RES_LBL_00014, CALTARIX.Resources.Icones_16.Tela_Cheia_2, Compartilhado.RES_LBL_00013);
						// Expand makes the standard filter panel visible, floating and maximized;
						// the changes are wrapped in BeginUpdate/EndUpdate so they are applied
						// together. It needs a panel named "dockPanel_Filtros_Servidor", while the
						// refresh button can fall back to the first panel.
						simpleButton.Click += delegate(object sender, EventArgs e)
						{
							dockManager_Geral.BeginUpdate();
							dockManager_Geral.Panels["dockPanel_Filtros_Servidor"].Visibility = DockVisibility.Visible;
							dockManager_Geral.Panels["dockPanel_Filtros_Servidor"].Dock = DockingStyle.Float;
							dockManager_Geral.Panels["dockPanel_Filtros_Servidor"].FloatForm.WindowState = FormWindowState.Maximized;
							dockManager_Geral.EndUpdate();
						};
						objFiltros_Container.Controls.Add(simpleButton);
					}
					actionLimpar_Filtros();
				}

				/// <summary>
				/// Removes the ribbon page's groups whose Tag reads "##", together with all of
				/// their items. Groups are collected first and removed after the loop, since
				/// removing from ribbonPage.Groups while enumerating it would break the
				/// enumeration.
				/// </summary>
				public static void Limpar_Ribbon(RibbonPage ribbonPage)
				{
					List<RibbonPageGroup> ribbonPageGroups = new List<RibbonPageGroup>();
					foreach (RibbonPageGroup group in ribbonPage.Groups)
					{
						// Groups without a Tag or with any other Tag are kept as they are.
						if (group.Tag == null || !group.Tag.ToString().Equals("##"))
						{
							continue;
						}
						RibbonPageGroupItemLinkCollection itemLinks = group.ItemLinks;
						if (itemLinks.Count > 0)
						{
							// Each pass removes the item behind the last link from the ribbon's
							// Items; the loop ends only because removing an item also removes its
							// link from this group, which shrinks itemLinks.
							do
							{
								BarItem item = itemLinks[checked(itemLinks.Count - 1)].Item;
								ribbonPage.Ribbon.Items.Remove(item);
							}
							while (itemLinks.Count > 0);
						}
						ribbonPageGroups.Add(group);
					}
					foreach (RibbonPageGroup ribbonPageGroup in ribbonPageGroups)
					{
						ribbonPage.Groups.Remove(ribbonPageGroup);
					}
				}

				/// <summary>
				/// Describes one grid or pivot table for the params overload of Ajustar_UI. Grid
				/// and PivotTable can only be set by the constructors, which always leave one of
				/// them null.
				/// </summary>
				internal class Ambiente
				{
					internal GridView Grid
					{
						get;
					}

					internal CALTARIXPivotTable PivotTable
					{
						get;
					}

					internal CALTARIXOpcoesGridView EVRANOOpcoesGridView
					{
						get;
						set;
					}

					internal string Layout_ID
					{
						get;
						set;
					}

					internal bool Exibir_Checkbox_Selecao
					{
						get;
						set;
					}

					/// <summary>
					/// Grid entry with options component, layout ID and selection-checkbox choice.
					/// </summary>
					internal Ambiente(GridView objGridView, CALTARIXOpcoesGridView objEVRANOOpcoesGridView, string sLayout_ID, bool bExibir_Checkbox_Selecao)
					{
						this.Grid = objGridView;
						this.PivotTable = null;
						this.EVRANOOpcoesGridView = objEVRANOOpcoesGridView;
						this.Layout_ID = sLayout_ID;
						this.Exibir_Checkbox_Selecao = bExibir_Checkbox_Selecao;
					}

					/// <summary>
					/// Bare grid entry: empty layout ID, so no saved layout is loaded and
					/// checkboxes stay off.
					/// </summary>
					internal Ambiente(GridView objGridView)
					{
						this.Grid = objGridView;
						this.PivotTable = null;
						this.EVRANOOpcoesGridView = null;
						this.Layout_ID = string.Empty;
					}

					/// <summary>
					/// Pivot entry; the layout ID is loaded only when not blank.
					/// </summary>
					internal Ambiente(CALTARIXPivotTable objEVRANOPivotTable, string sLayout_ID)
					{
						this.Grid = null;
						this.PivotTable = objEVRANOPivotTable;
						this.EVRANOOpcoesGridView = null;
						this.Layout_ID = sLayout_ID;
					}
				}
			}

			/// <summary>
			/// Tweaks tied to specific DevExpress controls, called by the maintenance-screen
			/// set-up.
			/// </summary>
			internal static class Dev
			{
				internal static class DockPanel
				{
					/// <summary>
					/// Sets the filter panel's minimum height, icon, title and visibility and
					/// removes its close button. The minimum is 153 pixels with the expand button
					/// and 123 without, giving room for the extra 28-pixel button; a taller panel
					/// keeps its height.
					/// </summary>
					internal static void Ajustar_UI_Tela_Manutencao(DevExpress.XtraBars.Docking.DockPanel objDockPanel, bool bExibir_Botao_Expandir_Filtros, DockVisibility dockVisibility)
					{
						int num = 0;
						num = (!bExibir_Botao_Expandir_Filtros ? 123 : 153);
						if (objDockPanel.Size.Height < num)
						{
							Size size = new Size(objDockPanel.Size.Width, num);
							objDockPanel.Size = size;
						}
						objDockPanel.Options.ShowCloseButton = false;
						objDockPanel.Image = CALTARIX.Resources.Icones_16.Filtro_2;
						objDockPanel.Visibility = dockVisibility;
						objDockPanel.UseWaitCursor = false;
						objDockPanel.Text = Compartilhado.RES_LBL_00003;
					}
				}

				internal static class RibbonControl
				{
					/// <summary>
					/// Gives the ribbon the shared 16- and 32-pixel image collections and the
					/// application icon, and adds a close button to its first page. The close
					/// handler closes the ribbon's Parent as a RibbonForm, so the ribbon must sit
					/// directly on one, and the ribbon must have at least one page.
					/// </summary>
					internal static void Ajustar_UI_Tela_Manutencao(DevExpress.XtraBars.Ribbon.RibbonControl objRibbonControl)
					{
						objRibbonControl.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
						objRibbonControl.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();
						objRibbonControl.ApplicationIcon = BriveVan.Properties.Resources.Atmos_1_48x48;
						CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(objRibbonControl.Pages[0]).ItemClick += delegate(object sender, ItemClickEventArgs e)
						{
							(objRibbonControl.Parent as RibbonForm).Close();
						};
					}
				}
			}

			/// <summary>
			/// Size of the button icons; both values give the same 95x30 buttons and only change
			/// which icon is used.
			/// </summary>
			internal enum eTamanho_Imagem_Botao
			{
				Imagem_16,
				Imagem_32
			}

			/// <summary>
			/// Picks the caption and icon of the confirm button built by _Ajustar_UI_Tela_Alreraa.
			/// </summary>
			internal enum eTipo_Acao_Confirmacao
			{
				Ok,
				Salvar,
				Selecionar,
				Processar
			}

			/// <summary>
			/// Picks the caption of the cancel/close button; only Cancelar is tested, so any other
			/// value gets the Fechar caption.
			/// </summary>
			internal enum eTipo_Acao_Desistencia
			{
				Cancelar,
				Fechar
			}
		}

		/// <summary>
		/// Shortcuts that open a given record in its screen from anywhere: rights check against a
		/// main-menu entry, busy state while loading, then either an MDI child or a modal dialog.
		/// The sales-document methods also choose between the current, customized and legacy
		/// screens.
		/// </summary>
		public static class Navegacao_Rapida
		{
			/// <summary>
			/// Menu IDs parsed as Guids by _Verificar_Direito_Acesso. The methods below pass the
			/// same values as string literals, so changing a constant here does not change which
			/// menu they check.
			/// </summary>
			private const string cntID_Menu_Kardex = "6771ac03-3486-43a2-977b-43485e66cccc";

			private const string cntID_Menu_Cliente = "F672E0FC-CC22-4B28-865A-A928DF9E86E2";

			private const string cntID_Menu_Produto = "C714EDE8-4463-4E3F-BFCD-2C5215427267";

			private const string cntID_Menu_Fornecedor = "BF4B1C85-5671-4697-8242-0AE4FF4147C7";

			private const string cntID_Menu_Controle_Credito = "9BA0AAAE-D0DC-474A-AC64-7B7229D70DDF";

			private const string cntID_Menu_Liberacao_Quarentena = "70E14FCF-8E14-402B-A5D5-6F778EA3F681";

			private const string cntID_Menu_Vales = "2D8C12F9-4FB5-4C08-BE46-765692B26998";

			private const string cntID_Menu_Notas_Proprias = "DBC3BA8E-4B12-47DE-BD42-337CAA401CFE";

			/// <summary>
			/// Returns true when the logged-on user (or one of the user's groups) may use the menu.
			/// When access is denied, the calling method is taken from stack frame 1 and passed as
			/// the source to clsRestricoes.Validar, which reports the denied menu permission, and
			/// false is returned. Example: a call from Abrir_Cadastro_Produto gives
			/// "BriveVan.Util+Navegacao_Rapida.Abrir_Cadastro_Produto()", since nested type names
			/// use '+'.
			/// </summary>
			private static bool _Verificar_Direito_Acesso(string sMenu_ID)
			{
				bool flag;
				if (Util.Logon.Possui_Acesso(new clsMenu(null)
				{
					ID = Guid.Parse(sMenu_ID)
				}))
				{
					flag = true;
				}
				else
				{
					MethodBase method = (new StackTrace()).GetFrame(1).GetMethod();
					string str = string.Concat(method.DeclaringType.FullName, ".", method.Name, "()");
					clsRestricoes _clsRestrico = new clsRestricoes();
					_clsRestrico.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Acesso_Item_Menu_Principal, false);
					_clsRestrico.Validar(string.Empty, string.Empty, str, "", null);
					flag = false;
				}
				return flag;
			}

			/// <summary>
			/// Opens the Kardex maintenance screen for a product as an MDI child. A blank key does
			/// nothing; a denied right ends any busy state and returns.
			/// </summary>
			public static void Abrir_Manutencao_Kardex(string sProd_Pkey)
			{
				if (sProd_Pkey.IsNullOrWhiteSpace())
				{
					return;
				}
				if (!Util.Navegacao_Rapida._Verificar_Direito_Acesso("6771ac03-3486-43a2-977b-43485e66cccc"))
				{
					Util.Trabalho.Descansar();
					return;
				}
				Util.Trabalho.Iniciar(true);
				frmManutencao_Kardex _frmManutencaoKardex = new frmManutencao_Kardex();
				_frmManutencaoKardex.Carregar_Produto(sProd_Pkey);
				_frmManutencaoKardex.MdiParent = Util.FormularioMDI;
				_frmManutencaoKardex.Show();
				Util.Trabalho.Descansar();
			}

			/// <summary>
			/// Same flow as Abrir_Manutencao_Kardex, opening the Kardex record-card screen instead.
			/// </summary>
			public static void Abrir_Ficha_Kardex(string sProd_Pkey)
			{
				if (sProd_Pkey.IsNullOrWhiteSpace())
				{
					return;
				}
				if (!Util.Navegacao_Rapida._Verificar_Direito_Acesso("6771ac03-3486-43a2-977b-43485e66cccc"))
				{
					Util.Trabalho.Descansar();
					return;
				}
				Util.Trabalho.Iniciar(true);
				frmManutencao_Kardex_Ficha _frmManutencaoKardexFicha = new frmManutencao_Kardex_Ficha();
				_frmManutencaoKardexFicha.Carregar_Produto(sProd_Pkey);
				_frmManutencaoKardexFicha.MdiParent = Util.FormularioMDI;
				_frmManutencaoKardexFicha.Show();
				Util.Trabalho.Descansar();
			}

			/// <summary>
			/// Opens quarantine release for a note. The form is shown before Carregar_Nota runs,
			/// and this path does not use the busy state.
			/// </summary>
			public static void Abrir_Liberacao_Quarentena_Nota(string sNota_Pkey)
			{
				if (sNota_Pkey.IsNullOrWhiteSpace())
				{
					return;
				}
				if (!Util.Navegacao_Rapida._Verificar_Direito_Acesso("70E14FCF-8E14-402B-A5D5-6F778EA3F681"))
				{
					return;
				}
				frmLiberacao_Quarentena _frmLiberacaoQuarentena = new frmLiberacao_Quarentena()
				{
					MdiParent = Util.FormularioMDI
				};
				_frmLiberacaoQuarentena.Show();
				_frmLiberacaoQuarentena.Carregar_Nota(sNota_Pkey);
			}

			/// <summary>
			/// Same as Abrir_Liberacao_Quarentena_Nota, loading a production order instead of a
			/// note.
			/// </summary>
			public static void Abrir_Liberacao_Quarentena_OP(string sOP_Pkey)
			{
				if (sOP_Pkey.IsNullOrWhiteSpace())
				{
					return;
				}
				if (!Util.Navegacao_Rapida._Verificar_Direito_Acesso("70E14FCF-8E14-402B-A5D5-6F778EA3F681"))
				{
					return;
				}
				frmLiberacao_Quarentena _frmLiberacaoQuarentena = new frmLiberacao_Quarentena()
				{
					MdiParent = Util.FormularioMDI
				};
				_frmLiberacaoQuarentena.Show();
				_frmLiberacaoQuarentena.Carregar_OP(sOP_Pkey);
			}

			/// <summary>
			/// Opens the voucher screen for one customer; code and name are passed along with the
			/// key to Carregar_Cliente.
			/// </summary>
			public static void Abrir_Manutencao_Vales_Cliente(string sCust_Pkey, string sCodigo, string sNome)
			{
				if (sCust_Pkey.IsNullOrWhiteSpace())
				{
					return;
				}
				if (!Util.Navegacao_Rapida._Verificar_Direito_Acesso("2D8C12F9-4FB5-4C08-BE46-765692B26998"))
				{
					return;
				}
				Util.Trabalho.Iniciar(true);
				frmManutencao_Vales _frmManutencaoVale = new frmManutencao_Vales();
				_frmManutencaoVale.Carregar_Cliente(sCust_Pkey, sCodigo, sNome);
				_frmManutencaoVale.MdiParent = Util.FormularioMDI;
				_frmManutencaoVale.Show();
				Util.Trabalho.Descansar();
			}

			/// <summary>
			/// Opens the own-notes maintenance screen filtered by a voucher code, as an MDI child
			/// without the busy state.
			/// </summary>
			public static void Abrir_Notas_Emitidas_Vale(string sCodigo_Vale)
			{
				if (sCodigo_Vale.IsNullOrWhiteSpace())
				{
					return;
				}
				if (!Util.Navegacao_Rapida._Verificar_Direito_Acesso("DBC3BA8E-4B12-47DE-BD42-337CAA401CFE"))
				{
					return;
				}
				BriveVan.Faturamento.Manutencao_Notas.frmManutencao_Nota_Propria _frmManutencaoNotaPropria = new BriveVan.Faturamento.Manutencao_Notas.frmManutencao_Nota_Propria();
				_frmManutencaoNotaPropria.Carregar_Vale(sCodigo_Vale);
				_frmManutencaoNotaPropria.MdiParent = Util.FormularioMDI;
				_frmManutencaoNotaPropria.Show();
			}

			/// <summary>
			/// Opens the customer registry on a new, empty record.
			/// </summary>
			public static void Abrir_Cadastro_Cliente()
			{
				Util.Navegacao_Rapida.Abrir_Cadastro_Cliente(string.Empty);
			}

			/// <summary>
			/// Modal customer registry: an empty key calls Novo, any other value loads that
			/// customer. The busy state starts before the rights check and ends before the dialog
			/// in both paths; the form is not disposed here.
			/// </summary>
			public static void Abrir_Cadastro_Cliente(string sCust_Pkey)
			{
				Util.Trabalho.Iniciar(true);
				if (!Util.Navegacao_Rapida._Verificar_Direito_Acesso("F672E0FC-CC22-4B28-865A-A928DF9E86E2"))
				{
					Util.Trabalho.Descansar();
				}
				else
				{
					BriveVan.Cadastros.Vendas.Manutencao_Clientes.Cliente.frmCad_Cliente _frmCadCliente = new BriveVan.Cadastros.Vendas.Manutencao_Clientes.Cliente.frmCad_Cliente();
					if (!string.IsNullOrEmpty(sCust_Pkey))
					{
						_frmCadCliente.Carregar(sCust_Pkey, BriveVan.Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD.eBotao.Nenhum);
					}
					else
					{
						_frmCadCliente.Novo();
					}
					Util.Trabalho.Descansar();
					_frmCadCliente.ShowDialog();
				}
			}

			/// <summary>
			/// Opens a customer from a document link even without the registry right. With the
			/// right it goes through Abrir_Cadastro_Cliente; without it the registry opens
			/// restricted by Somente_Este_Cliente and no denial is reported. Only null or empty
			/// keys are skipped, so a whitespace key reaches Carregar.
			/// </summary>
			public static void Abrir_Cadastro_Cliente_Do_Documento(string sCust_Pkey)
			{
				if (string.IsNullOrEmpty(sCust_Pkey))
				{
					return;
				}
				if (Util.Logon.Possui_Acesso(new clsMenu(null)
				{
					ID = Guid.Parse("F672E0FC-CC22-4B28-865A-A928DF9E86E2")
				}))
				{
					Util.Navegacao_Rapida.Abrir_Cadastro_Cliente(sCust_Pkey);
					return;
				}
				Util.Trabalho.Iniciar(true);
				BriveVan.Cadastros.Vendas.Manutencao_Clientes.Cliente.frmCad_Cliente _frmCadCliente = new BriveVan.Cadastros.Vendas.Manutencao_Clientes.Cliente.frmCad_Cliente()
				{
					Somente_Este_Cliente = true
				};
				_frmCadCliente.Carregar(sCust_Pkey, BriveVan.Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD.eBotao.Nenhum);
				Util.Trabalho.Descansar();
				_frmCadCliente.ShowDialog();
			}

			/// <summary>
			/// Opens the supplier registry on a new, empty record.
			/// </summary>
			public static void Abrir_Cadastro_Fornecedor()
			{
				Util.Navegacao_Rapida.Abrir_Cadastro_Fornecedor(string.Empty);
			}

			/// <summary>
			/// Same flow as Abrir_Cadastro_Cliente for suppliers.
			/// </summary>
			public static void Abrir_Cadastro_Fornecedor(string sDist_Pkey)
			{
				Util.Trabalho.Iniciar(true);
				if (!Util.Navegacao_Rapida._Verificar_Direito_Acesso("BF4B1C85-5671-4697-8242-0AE4FF4147C7"))
				{
					Util.Trabalho.Descansar();
				}
				else
				{
					BriveVan.Cadastros.Compras.Manutencao_Fornecedores.frmCad_Fornecedor _frmCadFornecedor = new BriveVan.Cadastros.Compras.Manutencao_Fornecedores.frmCad_Fornecedor();
					if (!string.IsNullOrEmpty(sDist_Pkey))
					{
						_frmCadFornecedor.Carregar(sDist_Pkey, BriveVan.Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD.eBotao.Nenhum);
					}
					else
					{
						_frmCadFornecedor.Novo();
					}
					Util.Trabalho.Descansar();
					_frmCadFornecedor.ShowDialog();
				}
			}

			/// <summary>
			/// Finds the supplier with the customer's document and opens it. CPF is used for
			/// individuals and CNPJ otherwise, reduced by Pegar_Numeros; a document made only of
			/// '0' characters, such as "00000000000", is treated as missing. When no supplier is
			/// found the user is asked to create one from the customer's data, and the supplier
			/// right is checked only after a Yes.
			/// </summary>
			public static void Abrir_Fornecedor_Do_Cliente(clsCliente cliente)
			{
				bool tipoPessoa = cliente.Tipo_Pessoa == BriveVan.Objetos.clsCliente.eTipo_Pessoa.Pessoa_Fisica;
				string str = (tipoPessoa ? cliente.CPF : cliente.CNPJ) ?? string.Empty;
				string str1 = CALTARIX.Funcoes.Texto.Pegar_Numeros(str);
				if (str1.Trim(new char[] { '0' }) == string.Empty)
				{
					str1 = string.Empty;
				}
				string str2 = null;
				// True means the lookup was handled: one match, a choice from several, a cancelled
				// choice or a failed query, the last two leaving str2 empty so nothing opens.
				// False means there is nothing to open and the question below is asked.
				if (Util.Navegacao_Rapida._Escolher_Cadastro_Por_Documento("Distributor", "dist", str1, "fornecedor", out str2))
				{
					if (!string.IsNullOrEmpty(str2))
					{
						Util.Navegacao_Rapida.Abrir_Cadastro_Fornecedor(str2);
					}
				}
				else if (Util.Mensagem.Exibir_Pergunta_Sim_Nao((str1 == string.Empty ? "Este cliente não tem CNPJ ou CPF para procurar o fornecedor. Cadastrar um fornecedor novo com os dados dele?" : string.Concat(new string[] { "Não há fornecedor com o ", (tipoPessoa ? "CPF" : "CNPJ"), " ", str1, ". Cadastrar um novo com os dados deste cliente?" }))) != DialogResult.No && Util.Navegacao_Rapida._Verificar_Direito_Acesso("BF4B1C85-5671-4697-8242-0AE4FF4147C7"))
				{
					// The new-supplier form is disposed as soon as its dialog closes.
					using (BriveVan.Cadastros.Compras.Manutencao_Fornecedores.frmCad_Fornecedor frmCadFornecedor = new BriveVan.Cadastros.Compras.Manutencao_Fornecedores.frmCad_Fornecedor())
					{
						frmCadFornecedor.Novo_Do_Cliente(cliente);
						frmCadFornecedor.ShowDialog();
					}
				}
			}

			/// <summary>
			/// Mirror of Abrir_Fornecedor_Do_Cliente: finds the customer with the supplier's CPF or
			/// CNPJ, or offers to create one from the supplier's data, checking the customer right
			/// only after a Yes.
			/// </summary>
			public static void Abrir_Cliente_Do_Fornecedor(clsFornecedor fornecedor)
			{
				bool tipoPessoa = fornecedor.Tipo_Pessoa == BriveVan.Objetos.clsFornecedor.eTipo_Pessoa.Pessoa_Fisica;
				string str = (tipoPessoa ? fornecedor.CPF : fornecedor.CNPJ) ?? string.Empty;
				string str1 = CALTARIX.Funcoes.Texto.Pegar_Numeros(str);
				if (str1.Trim(new char[] { '0' }) == string.Empty)
				{
					str1 = string.Empty;
				}
				string str2 = null;
				if (Util.Navegacao_Rapida._Escolher_Cadastro_Por_Documento("Customer", "cust", str1, "cliente", out str2))
				{
					if (!string.IsNullOrEmpty(str2))
					{
						Util.Navegacao_Rapida.Abrir_Cadastro_Cliente(str2);
					}
				}
				else if (Util.Mensagem.Exibir_Pergunta_Sim_Nao((str1 == string.Empty ? "Este fornecedor não tem CNPJ ou CPF para procurar o cliente. Cadastrar um cliente novo com os dados dele?" : string.Concat(new string[] { "Não há cliente com o ", (tipoPessoa ? "CPF" : "CNPJ"), " ", str1, ". Cadastrar um novo com os dados deste fornecedor?" }))) != DialogResult.No && Util.Navegacao_Rapida._Verificar_Direito_Acesso("F672E0FC-CC22-4B28-865A-A928DF9E86E2"))
				{
					using (BriveVan.Cadastros.Vendas.Manutencao_Clientes.Cliente.frmCad_Cliente frmCadCliente = new BriveVan.Cadastros.Vendas.Manutencao_Clientes.Cliente.frmCad_Cliente())
					{
						frmCadCliente.Novo_Do_Fornecedor(fornecedor);
						frmCadCliente.ShowDialog();
					}
				}
			}

			private static bool _Escolher_Cadastro_Por_Documento(string sTabela, string sPrefixo, string sDocumento, string sNome, out string sID)
			{
				bool flag;
				sID = string.Empty;
				if (string.IsNullOrEmpty(sDocumento) || sDocumento.Trim(new char[] { '0' }) == string.Empty)
				{
					flag = false;
				}
				else
				{
					DataTable item;
					List<string> list;
					CALTARIX.ConexaoSqlClient conexaoSqlClient = null;
					try
					{
						Util.Trabalho.Iniciar(true);
						conexaoSqlClient = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
						// The stored document is trimmed and stripped of dots, slashes, hyphens
						// and spaces, so "12.345.678/0001-90" in the table matches the argument
						// "12345678000190".
						string str = string.Concat("REPLACE(REPLACE(REPLACE(REPLACE(LTRIM(RTRIM(", sPrefixo, "_docu_01)), '.', ''), '/', ''), '-', ''), ' ', '')");
						// Single quotes in the document are doubled before it is placed inside the
						// SQL string literal.
						item = conexaoSqlClient.Carregar_DataSet(string.Concat(new string[] { "SELECT ", sPrefixo, "_pkey AS ID, RTRIM(", sPrefixo, "_code) AS Codigo, RTRIM(", sPrefixo, "_desc) AS Nome, CASE WHEN ", sPrefixo, "_status = '2' THEN 'Ativo' ELSE 'Inativo' END AS Situacao FROM ", sTabela, " WHERE ", str, " = '", sDocumento.Replace("'", "''"), "' ORDER BY CASE WHEN ", sPrefixo, "_status = '2' THEN 0 ELSE 1 END, ", sPrefixo, "_code" })).Tables[0];
					}
					catch (Exception exception1)
					{
						Exception ex = exception1;
						Util.Trabalho.Descansar();
						Util.Erros.Processar_Erro(ex, (Control)null);
						sID = string.Empty;
						// Returning true after showing the error stops the caller from offering to
						// create a record it could not look for; the finally block still closes
						// the connection and ends the busy state.
						return true;
					}
					finally
					{
						if (conexaoSqlClient != null && conexaoSqlClient.Estado_Conexao == ConnectionState.Open)
						{
							conexaoSqlClient.Fechar();
						}
						Util.Trabalho.Descansar();
					}
					// item is always assigned here, since the catch block returns.
					if (item.Rows.Count == 0)
					{
						flag = false;
					}
					else if (item.Rows.Count == 1)
					{
						sID = item.Rows[0]["ID"].ToString();
						flag = true;
					}
					else
					{
						// One label per row in query order, formatted "Codigo  Nome  (Situacao)"
						// with two spaces between the parts, for example "0042  Loja Centro
						// (Inativo)"; list index i is the same as row index i.
						list = item.Rows.Cast<DataRow>().Select<DataRow, string>((DataRow r) => {
							object[] objArray = new object[] { r["Codigo"], r["Nome"], r["Situacao"] };
							return string.Format("{0}  {1}  ({2})", objArray);
						}).ToList<string>();
						int num = Util.Navegacao_Rapida._Escolher_Da_Lista(string.Concat("Abrir ", sNome), string.Format("Há {0} cadastros de {1} com este documento. Escolha qual abrir:", item.Rows.Count, sNome), list);
						// A negative index means the dialog was closed without a choice, so sID
						// stays empty while true is still returned.
						if (num >= 0)
						{
							sID = item.Rows[num]["ID"].ToString();
						}
						flag = true;
					}
				}
				return flag;
			}

			/// <summary>
			/// Shows a modal list and returns the index of the chosen line, or -1 when the dialog
			/// ends any other way than OK. The first line starts selected; a double-click, the
			/// Abrir button or Enter confirm.
			/// </summary>
			private static int _Escolher_Da_Lista(string sTitulo, string sTexto, List<string> itens)
			{
				int num;
				using (XtraForm _xtraForm = new XtraForm())
				{
					Size size = new Size(560, 260);
					_xtraForm.Text = sTitulo;
					_xtraForm.StartPosition = FormStartPosition.CenterScreen;
					_xtraForm.FormBorderStyle = FormBorderStyle.FixedDialog;
					_xtraForm.MinimizeBox = false;
					_xtraForm.MaximizeBox = false;
					_xtraForm.ShowInTaskbar = false;
					_xtraForm.ClientSize = size;
					ListBoxControl _listBoxControl = new ListBoxControl()
					{
						Dock = DockStyle.Fill
					};
					foreach (string item in itens)
					{
						ListBoxControl _listBoxControl1 = _listBoxControl;
						_listBoxControl1.Items.Add(item);
					}
					// Preselecting the first line lets Enter or Abrir confirm without clicking a
					// line.
					_listBoxControl.SelectedIndex = 0;
					// Setting DialogResult on a modal form closes it, so a double-click confirms
					// the line under the selection.
					_listBoxControl.DoubleClick += delegate(object s, EventArgs e)
					{
						_xtraForm.DialogResult = DialogResult.OK;
					};
					SimpleButton __simpleButton = new SimpleButton()
					{
						Text = "Abrir",
						Dock = DockStyle.Bottom,
						DialogResult = DialogResult.OK
					};
					SimpleButton __simpleButton1 = __simpleButton;
					LabelControl __labelControl = new LabelControl()
					{
						Text = sTexto,
						Dock = DockStyle.Top,
						Padding = new Padding(4, 6, 4, 6)
					};
					LabelControl _labelControl = __labelControl;
					// Controls are added list, button, label: WinForms lays out docked controls
					// from the last added to the first, so the label takes the top, the button the
					// bottom, and the list, added first, fills what is left.
					_xtraForm.Controls.Add(_listBoxControl);
					_xtraForm.Controls.Add(__simpleButton1);
					_xtraForm.Controls.Add(_labelControl);
					// Enter anywhere on the form presses Abrir, which returns OK.
					_xtraForm.AcceptButton = __simpleButton1;
					// Closing the window from its title bar returns Cancel and gives -1.
					if (_xtraForm.ShowDialog() != DialogResult.OK || _listBoxControl.SelectedIndex < 0)
					{
						num = -1;
					}
					else
					{
						num = _listBoxControl.SelectedIndex;
					}
				}
				return num;
			}

			/// <summary>
			/// Opens the product registry on a new, empty record.
			/// </summary>
			public static void Abrir_Cadastro_Produto()
			{
				Util.Navegacao_Rapida.Abrir_Cadastro_Produto(string.Empty);
			}

			/// <summary>
			/// Same flow as Abrir_Cadastro_Cliente for products.
			/// </summary>
			public static void Abrir_Cadastro_Produto(string sProd_Pkey)
			{
				Util.Trabalho.Iniciar(true);
				if (!Util.Navegacao_Rapida._Verificar_Direito_Acesso("C714EDE8-4463-4E3F-BFCD-2C5215427267"))
				{
					Util.Trabalho.Descansar();
				}
				else
				{
					BriveVan.Cadastros.Produto.frmCad_Produto _frmCadProduto = new BriveVan.Cadastros.Produto.frmCad_Produto();
					if (!string.IsNullOrEmpty(sProd_Pkey))
					{
						_frmCadProduto.Carregar(sProd_Pkey, BriveVan.Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD.eBotao.Nenhum);
					}
					else
					{
						_frmCadProduto.Novo();
					}
					Util.Trabalho.Descansar();
					_frmCadProduto.ShowDialog();
				}
			}

			/// <summary>
			/// Opens a customer's credit control after the rights check. Modal use centres the form
			/// and disposes it after it closes; otherwise it becomes an MDI child and is left open.
			/// </summary>
			public static void Abrir_Controle_Credito(string sCust_Pkey, bool ShowModal)
			{
				Util.Trabalho.Iniciar(true);
				if (!Util.Navegacao_Rapida._Verificar_Direito_Acesso("9BA0AAAE-D0DC-474A-AC64-7B7229D70DDF"))
				{
					Util.Trabalho.Descansar();
				}
				else
				{
					BriveVan.Financeiro.Controle_Credito.frmControle_Credito_Cliente _frmControleCreditoCliente = new BriveVan.Financeiro.Controle_Credito.frmControle_Credito_Cliente();
					_frmControleCreditoCliente.Carregar_Cliente(sCust_Pkey);
					Util.Trabalho.Descansar();
					if (ShowModal)
					{
						_frmControleCreditoCliente.StartPosition = FormStartPosition.CenterScreen;
						_frmControleCreditoCliente.ShowDialog();
						_frmControleCreditoCliente.Dispose();
						return;
					}
					_frmControleCreditoCliente.MdiParent = Util.FormularioMDI;
					_frmControleCreditoCliente.Show();
				}
			}

			/// <summary>
			/// Wraps the key in an otherwise empty clsCliente without a session and opens the
			/// overload below.
			/// </summary>
			public static void Abrir_Central_Informacoes_Cliente(string sCust_Pkey, bool ShowModal, bool bPelo_Documento = false)
			{
				Util.Navegacao_Rapida.Abrir_Central_Informacoes_Cliente(new clsCliente(null)
				{
					ID = sCust_Pkey
				}, ShowModal, bPelo_Documento);
			}

			/// <summary>
			/// Opens the customer information centre without a rights check. Modal use loads the
			/// data before ending the busy state and showing the dialog; non-modal use opens the
			/// ribbon variant as an MDI child.
			/// </summary>
			public static void Abrir_Central_Informacoes_Cliente(clsCliente cliente, bool ShowModal, bool bPelo_Documento = false)
			{
				Util.Trabalho.Iniciar(true);
				if (ShowModal)
				{
					BriveVan.Consultas.Central_Informacoes.Cliente.frmInfo_Cliente _frmInfoCliente = new BriveVan.Consultas.Central_Informacoes.Cliente.frmInfo_Cliente(cliente)
					{
						Aberta_Pelo_Documento = bPelo_Documento
					};
					_frmInfoCliente.Carregar();
					Util.Trabalho.Descansar();
					_frmInfoCliente.ShowDialog();
				}
				else
				{
					new BriveVan.Consultas.Central_Informacoes.Cliente.frmInfo_Cliente_Ribbon(cliente)
					{
						MdiParent = Util.FormularioMDI
					}.Show();
				}
			}

			/// <summary>
			/// Wraps the key in an otherwise empty clsProduto without a session.
			/// </summary>
			public static void Abrir_Central_Informacoes_Produto(string sProd_Pkey, bool ShowModal)
			{
				Util.Navegacao_Rapida.Abrir_Central_Informacoes_Produto(new clsProduto(null)
				{
					Pkey = sProd_Pkey
				}, ShowModal);
			}

			/// <summary>
			/// Same flow as the customer information centre, using the product screen for both
			/// modal and non-modal use.
			/// </summary>
			public static void Abrir_Central_Informacoes_Produto(clsProduto produto, bool ShowModal)
			{
				Util.Trabalho.Iniciar(true);
				if (ShowModal)
				{
					BriveVan.Consultas.Central_Informacoes.Produtos.frmInfo_Produto _frmInfoProduto = new BriveVan.Consultas.Central_Informacoes.Produtos.frmInfo_Produto(produto);
					_frmInfoProduto.Carregar();
					Util.Trabalho.Descansar();
					_frmInfoProduto.ShowDialog();
				}
				else
				{
					new BriveVan.Consultas.Central_Informacoes.Produtos.frmInfo_Produto(produto)
					{
						MdiParent = Util.FormularioMDI
					}.Show();
				}
			}

			/// <summary>
			/// Same flow for a salesperson, with a ribbon variant for non-modal use.
			/// </summary>
			public static void Abrir_Central_Informacoes_Vendedor(clsVendedor vendedor, bool ShowModal)
			{
				Util.Trabalho.Iniciar(true);
				if (ShowModal)
				{
					BriveVan.Consultas.Central_Informacoes.Vendedor.frmInfo_Vendedor _frmInfoVendedor = new BriveVan.Consultas.Central_Informacoes.Vendedor.frmInfo_Vendedor(vendedor);
					_frmInfoVendedor.Carregar();
					Util.Trabalho.Descansar();
					_frmInfoVendedor.ShowDialog();
				}
				else
				{
					new BriveVan.Consultas.Central_Informacoes.Vendedor.frmInfo_Vendedor_Ribbon(vendedor)
					{
						MdiParent = Util.FormularioMDI
					}.Show();
				}
			}

			/// <summary>
			/// Wraps the key in an otherwise empty clsOrcamento without a session.
			/// </summary>
			public static void Abrir_Central_Informacoes_Orcamento(string sSebu_Pkey)
			{
				Util.Navegacao_Rapida.Abrir_Central_Informacoes_Orcamento(new clsOrcamento(null)
				{
					Pkey = sSebu_Pkey
				});
			}

			/// <summary>
			/// Wraps the numeric ID in an otherwise empty clsOrcamento without a session.
			/// </summary>
			public static void Abrir_Central_Informacoes_Orcamento(int iSebu_ID)
			{
				Util.Navegacao_Rapida.Abrir_Central_Informacoes_Orcamento(new clsOrcamento(null)
				{
					ID = iSebu_ID
				});
			}

			/// <summary>
			/// Always opens the quote information screen modally, after loading the quote.
			/// </summary>
			public static void Abrir_Central_Informacoes_Orcamento(clsOrcamento orcamento)
			{
				Util.Trabalho.Iniciar(true);
				BriveVan.Consultas.Central_Informacoes.Orcamento.frmInfo_ORC _frmInfoORC = new BriveVan.Consultas.Central_Informacoes.Orcamento.frmInfo_ORC();
				_frmInfoORC.Carregar(orcamento);
				Util.Trabalho.Descansar();
				_frmInfoORC.ShowDialog();
			}

			/// <summary>
			/// Runs manual release for the given keys. Every path returns null; bLiberado is true
			/// only when the dialog ends with OK, and when Carregar returns false the dialog is not
			/// shown. Exceptions from the form propagate, and the using block disposes it.
			/// </summary>
			public static Exception Abrir_Tela_Liberacao_Pedido_Venda_Faturamento(List<int> chaves, out bool bLiberado)
			{
				bLiberado = false;
				Util.Trabalho.Iniciar(true);
				using (BriveVan.Faturamento.frmLiberacao_Manual _frmLiberacaoManual = new BriveVan.Faturamento.frmLiberacao_Manual())
				{
					bool flag1 = _frmLiberacaoManual.Carregar(chaves);
					Util.Trabalho.Descansar();
					if (!flag1)
					{
						return null;
					}
					if (_frmLiberacaoManual.ShowDialog() == DialogResult.OK)
					{
						bLiberado = true;
					}
				}
				return null;
			}

			/// <summary>
			/// Opens a new quote: an empty key with editing allowed.
			/// </summary>
			public static Exception Detalhar_Tela_Orcamento(Form owner, out bool bAlterado)
			{
				return Util.Navegacao_Rapida.Detalhar_Tela_Orcamento(owner, string.Empty, true, out bAlterado);
			}

			/// <summary>
			/// True for six customization IDs: the five tested by Vendas_Tela_Orcamento_AZ plus one
			/// more.
			/// </summary>
			public static bool Vendas_Telas_Sistema_Anterior()
			{
				string str = Util.Logon.Empresa.ID_Customizacao;
				return (str == "FENVETOR_CAMBUI" || str == "AZ" || str == "AZ_PERU" || str == "AZ_CHILE" || str == "AZ_MEXICO" || str == "AZ_COLOMBIA");
			}

			/// <summary>
			/// True for the five customization IDs that use the customized quote and order screens.
			/// </summary>
			public static bool Vendas_Tela_Orcamento_AZ()
			{
				string str = Util.Logon.Empresa.ID_Customizacao;
				return (str == "AZ" || str == "AZ_PERU" || str == "AZ_CHILE" || str == "AZ_MEXICO" || str == "AZ_COLOMBIA");
			}

			/// <summary>
			/// True only for the ID in the first list and not in the second, so exactly one
			/// customization uses the legacy quote screens. Example: one of the five gives true
			/// &amp;&amp; !true = false and opens the customized screen; an ID in neither list
			/// gives false and opens the current screen.
			/// </summary>
			private static bool Vendas_Orcamento_Sistema_Anterior()
			{
				return (Util.Navegacao_Rapida.Vendas_Telas_Sistema_Anterior() ? !Util.Navegacao_Rapida.Vendas_Tela_Orcamento_AZ() : false);
			}

			/// <summary>
			/// Orders use the same five IDs as quotes.
			/// </summary>
			public static bool Vendas_Tela_Pedido_AZ()
			{
				return Util.Navegacao_Rapida.Vendas_Tela_Orcamento_AZ();
			}

			/// <summary>
			/// Same rule as Vendas_Orcamento_Sistema_Anterior, applied to orders.
			/// </summary>
			public static bool Vendas_Pedido_Sistema_Anterior()
			{
				return (Util.Navegacao_Rapida.Vendas_Telas_Sistema_Anterior() ? !Util.Navegacao_Rapida.Vendas_Tela_Pedido_AZ() : false);
			}

			/// <summary>
			/// Routing: an empty key on the WELSANIA screens creates a new quote, and bAlterado turns
			/// true when an ID comes back. An empty key elsewhere, or the legacy flow, goes to
			/// LegacyUiRunner. Otherwise the current screen opens. Only when it could not load the
			/// quote and editing was not asked for is the error shown and the legacy viewer tried
			/// read-only. Editable failures return the exception to the caller.
			/// </summary>
			public static Exception Detalhar_Tela_Orcamento(Form owner, string sSebu_Pkey, bool bPermitir_Editar, out bool bAlterado)
			{
				bool flag;
				bAlterado = false;
				if (sSebu_Pkey.IsNullOrWhiteSpace() && Util.Navegacao_Rapida.Vendas_Tela_Orcamento_AZ())
				{
					Exception exception = Util.Navegacao_Rapida.Novo_Tela_Orcamento(owner, out string str);
					bAlterado = !str.IsNullOrWhiteSpace();
					return exception;
				}
				if (sSebu_Pkey.IsNullOrWhiteSpace() || Util.Navegacao_Rapida.Vendas_Orcamento_Sistema_Anterior())
				{
					return LegacyUiRunner.Detalhar_Orcamento_Via_VALNOTRA(owner, sSebu_Pkey, bPermitir_Editar, out bAlterado);
				}
				// The key is trimmed before loading, and the quote object carries the current
				// session.
				Exception exception1 = Util.Navegacao_Rapida._Detalhar_Tela_Orcamento_Atmos(owner, new clsOrcamento(Util.Sessao.Sessao_Atual)
				{
					Pkey = sSebu_Pkey.Trim()
				}, bPermitir_Editar, out bAlterado, out flag);
				if (!flag && !bPermitir_Editar)
				{
					if (exception1 != null)
					{
						Util.Erros.Processar_Erro(exception1, (Control)null);
					}
					// bAlterado is overwritten by the legacy viewer's result, which opens
					// read-only here.
					return LegacyUiRunner.Detalhar_Orcamento_Via_VALNOTRA(owner, sSebu_Pkey, false, out bAlterado);
				}
				return exception1;
			}

			/// <summary>
			/// Numeric-ID variant: there is no empty-key or new-quote branch, so the ID is passed
			/// on as given to the legacy viewer or the current screen.
			/// </summary>
			public static Exception Detalhar_Tela_Orcamento(Form owner, int iSebu_ID, bool bPermitir_Editar, out bool bAlterado)
			{
				bool flag;
				bAlterado = false;
				if (Util.Navegacao_Rapida.Vendas_Orcamento_Sistema_Anterior())
				{
					return LegacyUiRunner.Detalhar_Orcamento_Via_VALNOTRA(owner, iSebu_ID, bPermitir_Editar, out bAlterado);
				}
				Exception exception = Util.Navegacao_Rapida._Detalhar_Tela_Orcamento_Atmos(owner, new clsOrcamento(Util.Sessao.Sessao_Atual)
				{
					ID = iSebu_ID
				}, bPermitir_Editar, out bAlterado, out flag);
				if (!flag && !bPermitir_Editar)
				{
					if (exception != null)
					{
						Util.Erros.Processar_Erro(exception, (Control)null);
					}
					return LegacyUiRunner.Detalhar_Orcamento_Via_VALNOTRA(owner, iSebu_ID, false, out bAlterado);
				}
				return exception;
			}

			/// <summary>
			/// Loads the quote into the current or the customized screen and shows it modally.
			/// bCarregou turns true only after Carregar succeeds, which callers use to decide on
			/// the legacy fallback; an exception is returned instead of thrown, leaving bCarregou
			/// false if it happens before loading.
			/// </summary>
			private static Exception _Detalhar_Tela_Orcamento_Atmos(Form owner, clsOrcamento objOrcamento, bool bPermitir_Editar, out bool bAlterado, out bool bCarregou)
			{
				bAlterado = false;
				bCarregou = false;
				try
				{
					Util.Trabalho.Iniciar(true);
					Form forms = null;
					Func<clsOrcamento, bool> func = null;
					if (!Util.Navegacao_Rapida.Vendas_Tela_Orcamento_AZ())
					{
						frmOrcamento _frmOrcamento = new frmOrcamento(bPermitir_Editar);
						forms = _frmOrcamento;
						func = new Func<clsOrcamento, bool>(_frmOrcamento.Carregar);
					}
					else
					{
						BriveVan._Especifico.AZ.Vendas.Fluxo_Vendas.Orcamento.frmOrcamento_AZ _frmOrcamentoAZ = new BriveVan._Especifico.AZ.Vendas.Fluxo_Vendas.Orcamento.frmOrcamento_AZ(bPermitir_Editar);
						forms = _frmOrcamentoAZ;
						func = new Func<clsOrcamento, bool>(_frmOrcamentoAZ.Carregar);
					}
					// The using block disposes whichever form was created, also when Carregar
					// fails and null is returned.
					using (Form form = forms)
					{
						if (!func(objOrcamento))
						{
							return null;
						}
						bCarregou = true;
						Util.Trabalho.Descansar();
						// Reports a change only when the dialog ends with OK.
						bAlterado = form.ShowDialog(owner) == DialogResult.OK;
					}
					return null;
				}
				catch (Exception exception1)
				{
					return exception1;
				}
				finally
				{
					// Runs on every path, so the busy state ends even when loading fails or
					// throws.
					Util.Trabalho.Descansar();
				}
			}

			/// <summary>
			/// Creates a quote and returns its ID as text in sSebu_ID, or empty when nothing was
			/// saved. The legacy path gets a fresh Guid string and fills sSebu_ID itself; the
			/// current screens return early when Novo refuses, and int.MinValue in Orcamento_ID
			/// means no quote was saved. Example: a saved quote with ID 1532 gives "1532".
			/// Exceptions are returned, not thrown.
			/// </summary>
			public static Exception Novo_Tela_Orcamento(Form owner, out string sSebu_ID)
			{
				sSebu_ID = string.Empty;
				try
				{
					if (Util.Navegacao_Rapida.Vendas_Orcamento_Sistema_Anterior())
					{
						Util.Trabalho.Iniciar(true);
						try
						{
							Form form = owner;
							Guid guid = Guid.NewGuid();
							return LegacyUiRunner.Novo_Orcamento_Via_VALNOTRA(form, guid.ToString(), out sSebu_ID);
						}
						finally
						{
							Util.Trabalho.Descansar();
						}
					}
					if (!Util.Navegacao_Rapida.Vendas_Tela_Orcamento_AZ())
					{
						using (BriveVan.Vendas.Fluxo_Vendas.Orcamento.frmOrcamento _frmOrcamento = new BriveVan.Vendas.Fluxo_Vendas.Orcamento.frmOrcamento(true))
						{
							if (!_frmOrcamento.Novo())
							{
								return null;
							}
							_frmOrcamento.ShowDialog(owner);
							if (_frmOrcamento.Orcamento_ID != int.MinValue)
							{
								sSebu_ID = _frmOrcamento.Orcamento_ID.ToString();
							}
						}
						return null;
					}
					using (BriveVan._Especifico.AZ.Vendas.Fluxo_Vendas.Orcamento.frmOrcamento_AZ _frmOrcamentoAZ = new BriveVan._Especifico.AZ.Vendas.Fluxo_Vendas.Orcamento.frmOrcamento_AZ(true))
					{
						if (!_frmOrcamentoAZ.Novo())
						{
							return null;
						}
						_frmOrcamentoAZ.ShowDialog(owner);
						if (_frmOrcamentoAZ.Orcamento_ID != int.MinValue)
						{
							sSebu_ID = _frmOrcamentoAZ.Orcamento_ID.ToString();
						}
					}
					return null;
				}
				catch (Exception exception1)
				{
					return exception1;
				}
			}

			/// <summary>
			/// Same routing as Detalhar_Tela_Orcamento, for orders: an empty key on the customized
			/// screens creates an order, an empty key elsewhere or the legacy flow goes to
			/// LegacyUiRunner, and a failed read-only load falls back to the legacy viewer.
			/// </summary>
			public static Exception Detalhar_Tela_Pedido_Venda(Form owner, string sSelo_Pkey, bool bPermitir_Editar, out bool bAlterado)
			{
				bool flag;
				bAlterado = false;
				if (sSelo_Pkey.IsNullOrWhiteSpace() && Util.Navegacao_Rapida.Vendas_Tela_Pedido_AZ())
				{
					Exception exception = Util.Navegacao_Rapida.Novo_Tela_Pedido_Venda(owner, out string str);
					bAlterado = !str.IsNullOrWhiteSpace();
					return exception;
				}
				if (sSelo_Pkey.IsNullOrWhiteSpace() || Util.Navegacao_Rapida.Vendas_Pedido_Sistema_Anterior())
				{
					return LegacyUiRunner.Detalhar_Pedido_Venda_Via_VALNOTRA(owner, sSelo_Pkey, bPermitir_Editar, out bAlterado);
				}
				Exception exception1 = Util.Navegacao_Rapida._Detalhar_Tela_Pedido_Venda_Atmos(owner, new clsPedido_Venda(Util.Sessao.Sessao_Atual)
				{
					Pkey = sSelo_Pkey.Trim()
				}, bPermitir_Editar, out bAlterado, out flag);
				if (!flag && !bPermitir_Editar)
				{
					if (exception1 != null)
					{
						Util.Erros.Processar_Erro(exception1, (Control)null);
					}
					return LegacyUiRunner.Detalhar_Pedido_Venda_Via_VALNOTRA(owner, sSelo_Pkey, false, out bAlterado);
				}
				return exception1;
			}

			/// <summary>
			/// Numeric-ID variant for orders, with no empty-key branch.
			/// </summary>
			public static Exception Detalhar_Tela_Pedido_Venda(Form owner, int iSelo_ID, bool bPermitir_Editar, out bool bAlterado)
			{
				bool flag;
				bAlterado = false;
				if (Util.Navegacao_Rapida.Vendas_Pedido_Sistema_Anterior())
				{
					return LegacyUiRunner.Detalhar_Pedido_Venda_Via_VALNOTRA(owner, iSelo_ID, bPermitir_Editar, out bAlterado);
				}
				Exception exception = Util.Navegacao_Rapida._Detalhar_Tela_Pedido_Venda_Atmos(owner, new clsPedido_Venda(Util.Sessao.Sessao_Atual)
				{
					ID = iSelo_ID
				}, bPermitir_Editar, out bAlterado, out flag);
				if (!flag && !bPermitir_Editar)
				{
					if (exception != null)
					{
						Util.Erros.Processar_Erro(exception, (Control)null);
					}
					return LegacyUiRunner.Detalhar_Pedido_Venda_Via_VALNOTRA(owner, iSelo_ID, false, out bAlterado);
				}
				return exception;
			}

			/// <summary>
			/// Same flow as Novo_Tela_Orcamento for orders; Pedido_ID at int.MinValue means no
			/// order was saved.
			/// </summary>
			public static Exception Novo_Tela_Pedido_Venda(Form owner, out string sSelo_ID)
			{
				sSelo_ID = string.Empty;
				try
				{
					if (Util.Navegacao_Rapida.Vendas_Pedido_Sistema_Anterior())
					{
						Util.Trabalho.Iniciar(true);
						try
						{
							Form form = owner;
							Guid guid = Guid.NewGuid();
							return LegacyUiRunner.Novo_Pedido_Venda_Via_VALNOTRA(form, guid.ToString(), out sSelo_ID);
						}
						finally
						{
							Util.Trabalho.Descansar();
						}
					}
					if (!Util.Navegacao_Rapida.Vendas_Tela_Pedido_AZ())
					{
						using (BriveVan.Vendas.Fluxo_Vendas.Pedido_Venda.frmPedido_Venda _frmPedidoVenda = new BriveVan.Vendas.Fluxo_Vendas.Pedido_Venda.frmPedido_Venda(true))
						{
							if (!_frmPedidoVenda.Novo())
							{
								return null;
							}
							_frmPedidoVenda.ShowDialog(owner);
							if (_frmPedidoVenda.Pedido_ID != int.MinValue)
							{
								sSelo_ID = _frmPedidoVenda.Pedido_ID.ToString();
							}
						}
						return null;
					}
					using (BriveVan._Especifico.AZ.Vendas.Fluxo_Vendas.Pedido_Venda.frmPedido_Venda_AZ _frmPedidoVendaAZ = new BriveVan._Especifico.AZ.Vendas.Fluxo_Vendas.Pedido_Venda.frmPedido_Venda_AZ(true))
					{
						if (!_frmPedidoVendaAZ.Novo())
						{
							return null;
						}
						_frmPedidoVendaAZ.ShowDialog(owner);
						if (_frmPedidoVendaAZ.Pedido_ID != int.MinValue)
						{
							sSelo_ID = _frmPedidoVendaAZ.Pedido_ID.ToString();
						}
					}
					return null;
				}
				catch (Exception exception1)
				{
					return exception1;
				}
			}

			/// <summary>
			/// Same as _Detalhar_Tela_Orcamento_Atmos for orders, with the same bCarregou rule.
			/// </summary>
			private static Exception _Detalhar_Tela_Pedido_Venda_Atmos(Form owner, clsPedido_Venda objPedido, bool bPermitir_Editar, out bool bAlterado, out bool bCarregou)
			{
				bAlterado = false;
				bCarregou = false;
				try
				{
					Util.Trabalho.Iniciar(true);
					Form form = null;
					Func<clsPedido_Venda, bool> func = null;
					if (!Util.Navegacao_Rapida.Vendas_Tela_Pedido_AZ())
					{
						frmPedido_Venda _frmPedidoVenda = new frmPedido_Venda(bPermitir_Editar);
						form = _frmPedidoVenda;
						func = new Func<clsPedido_Venda, bool>(_frmPedidoVenda.Carregar);
					}
					else
					{
						BriveVan._Especifico.AZ.Vendas.Fluxo_Vendas.Pedido_Venda.frmPedido_Venda_AZ _frmPedidoVendaAZ = new BriveVan._Especifico.AZ.Vendas.Fluxo_Vendas.Pedido_Venda.frmPedido_Venda_AZ(bPermitir_Editar);
						form = _frmPedidoVendaAZ;
						func = new Func<clsPedido_Venda, bool>(_frmPedidoVendaAZ.Carregar);
					}
					using (Form form1 = form)
					{
						if (!func(objPedido))
						{
							return null;
						}
						bCarregou = true;
						Util.Trabalho.Descansar();
						bAlterado = form1.ShowDialog(owner) == DialogResult.OK;
					}
					return null;
				}
				catch (Exception exception1)
				{
					return exception1;
				}
				finally
				{
					Util.Trabalho.Descansar();
				}
			}

			/// <summary>
			/// Overload that discards the changed flag.
			/// </summary>
			public static Exception Detalhar_Tela_Nota_Fiscal_Propria(Form owner, int iFiou_ID, bool bPermitir_Editar)
			{
				bool flag;
				return Util.Navegacao_Rapida.Detalhar_Tela_Nota_Fiscal_Propria(owner, iFiou_ID, bPermitir_Editar, out flag);
			}

			/// <summary>
			/// Opens an own fiscal note by ID modally; bAlterado is true only when the dialog ends
			/// with OK. When Carregar refuses, null is returned without showing anything;
			/// exceptions are returned, and the busy state always ends.
			/// </summary>
			public static Exception Detalhar_Tela_Nota_Fiscal_Propria(Form owner, int iFiou_ID, bool bPermitir_Editar, out bool bAlterado)
			{
				bAlterado = false;
				try
				{
					Util.Trabalho.Iniciar(true);
					using (BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.frmNota_Fiscal_Propria _frmNotaFiscalPropria = new BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.frmNota_Fiscal_Propria())
					{
						if (!_frmNotaFiscalPropria.Carregar(new clsNota_Fiscal_Propria(null)
						{
							ID = iFiou_ID
						}, bPermitir_Editar))
						{
							return null;
						}
						Util.Trabalho.Descansar();
						bAlterado = _frmNotaFiscalPropria.ShowDialog(owner) == DialogResult.OK;
					}
					return null;
				}
				catch (Exception exception1)
				{
					return exception1;
				}
				finally
				{
					Util.Trabalho.Descansar();
				}
			}

			/// <summary>
			/// Opens an incoming document with editing allowed.
			/// </summary>
			public static Exception Detalhar_Tela_Nota_Fiscal_Entrada(Form owner, int iFiin_ID)
			{
				return Util.Navegacao_Rapida.Detalhar_Tela_Nota_Fiscal_Entrada(owner, iFiin_ID, true);
			}

			/// <summary>
			/// Opens an incoming document modally; its dialog result is not reported.
			/// </summary>
			public static Exception Detalhar_Tela_Nota_Fiscal_Entrada(Form owner, int iFiin_ID, bool bPermitir_Editar)
			{
				try
				{
					Util.Trabalho.Iniciar(true);
					using (frmEntrada_Documentos _frmEntradaDocumentos = new frmEntrada_Documentos())
					{
						if (!_frmEntradaDocumentos.Carregar(iFiin_ID, bPermitir_Editar))
						{
							return null;
						}
						Util.Trabalho.Descansar();
						_frmEntradaDocumentos.ShowDialog(owner);
					}
					return null;
				}
				catch (Exception exception1)
				{
					return exception1;
				}
				finally
				{
					Util.Trabalho.Descansar();
				}
			}

			/// <summary>
			/// Opens the incoming-document screen on a new record; bGravou is true only when the
			/// dialog ends with OK.
			/// </summary>
			public static Exception Nova_Tela_Nota_Fiscal_Entrada(Form owner, out bool bGravou)
			{
				bGravou = false;
				try
				{
					Util.Trabalho.Iniciar(true);
					using (frmEntrada_Documentos _frmEntradaDocumentos = new frmEntrada_Documentos())
					{
						if (!_frmEntradaDocumentos.Novo())
						{
							return null;
						}
						Util.Trabalho.Descansar();
						bGravou = _frmEntradaDocumentos.ShowDialog(owner) == DialogResult.OK;
					}
					return null;
				}
				catch (Exception exception1)
				{
					return exception1;
				}
				finally
				{
					Util.Trabalho.Descansar();
				}
			}

			/// <summary>
			/// int.MinValue marks "no ID" and string.Empty "no key" for _Detalhar_Tela_Titulo;
			/// these wrappers set one of the two.
			/// </summary>
			public static Exception Detalhar_Tela_Titulo_Pagar(Form owner, int iTopa_ID, bool bPermitir_Editar)
			{
				return Util.Navegacao_Rapida._Detalhar_Tela_Titulo(owner, true, iTopa_ID, string.Empty, bPermitir_Editar);
			}

			public static Exception Detalhar_Tela_Titulo_Pagar(Form owner, string sTopa_Pkey, bool bPermitir_Editar)
			{
				return Util.Navegacao_Rapida._Detalhar_Tela_Titulo(owner, true, int.MinValue, sTopa_Pkey, bPermitir_Editar);
			}

			public static Exception Detalhar_Tela_Titulo_Receber(Form owner, int iTore_ID, bool bPermitir_Editar)
			{
				return Util.Navegacao_Rapida._Detalhar_Tela_Titulo(owner, false, iTore_ID, string.Empty, bPermitir_Editar);
			}

			public static Exception Detalhar_Tela_Titulo_Receber(Form owner, string sTore_Pkey, bool bPermitir_Editar)
			{
				return Util.Navegacao_Rapida._Detalhar_Tela_Titulo(owner, false, int.MinValue, sTore_Pkey, bPermitir_Editar);
			}

			/// <summary>
			/// Opens a payable (bPagar) or receivable. Editing needs both bPermitir_Editar and the
			/// matching directive. The missing half of ID/Pkey is loaded first: Carregar_Atributo
			/// fills the Pkey from an ID, Carregar fills the ID from a Pkey. Example: a payable
			/// with ID 57 and no key gets its Pkey loaded, then opens editable if the user holds
			/// the alter right. Without both values a "not found" informative exception is
			/// returned.
			/// </summary>
			private static Exception _Detalhar_Tela_Titulo(Form owner, bool bPagar, int iID, string sPkey, bool bPermitir_Editar)
			{
				CALTARIX.ConexaoSqlClient conexaoSqlClient = null;
				bool flag;
				try
				{
					Util.Trabalho.Iniciar(true);
					conexaoSqlClient = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
					// The directive is checked only when editing was asked for; otherwise the form
					// opens read-only without a rights query.
					flag = (!bPermitir_Editar ? false : Util.Seguranca.Possui_Acesso(conexaoSqlClient, (bPagar ? "DRTV_FIN_PAGAR_ALTERAR" : "DRTV_FIN_RECEBER_ALTERAR")));
					if (bPagar)
					{
						clsTitulo_Pagar _clsTituloPagar = new clsTitulo_Pagar(Util.Sessao.Sessao_Atual, conexaoSqlClient)
						{
							ID = iID,
							Pkey = sPkey ?? string.Empty
						};
						if (_clsTituloPagar.Pkey.IsNullOrWhiteSpace() && _clsTituloPagar.ID > 0)
						{
							Exception exception2 = _clsTituloPagar.Carregar_Atributo(_clsTituloPagar, new string[] { "Pkey" });
							if (exception2 != null)
							{
								return exception2;
							}
						}
						else if (_clsTituloPagar.ID <= 0 && !_clsTituloPagar.Pkey.IsNullOrWhiteSpace())
						{
							_clsTituloPagar.Carregar();
						}
						if (_clsTituloPagar.ID <= 0 || _clsTituloPagar.Pkey.IsNullOrWhiteSpace())
						{
							return new MensagemInformativa_Exception("Título a pagar não encontrado.");
						}
						// The connection is closed before the modal dialog, so it is not held open
						// while the user works; the finally block closes it only if it is still
						// open.
						conexaoSqlClient.Fechar();
						using (frmTitulo_Pagar _frmTituloPagar = new frmTitulo_Pagar(flag))
						{
							// The form gets a fresh object with just ID and Pkey and no session or
							// connection, loaded by the form itself.
							_frmTituloPagar.Carregar(new clsTitulo_Pagar(null)
							{
								ID = _clsTituloPagar.ID,
								Pkey = _clsTituloPagar.Pkey
							});
							Util.Trabalho.Descansar();
							_frmTituloPagar.ShowDialog(owner);
						}
					}
					else
					{
						clsTitulo_Receber _clsTituloReceber = new clsTitulo_Receber(Util.Sessao.Sessao_Atual, conexaoSqlClient)
						{
							ID = iID,
							Pkey = sPkey ?? string.Empty
						};
						if (_clsTituloReceber.Pkey.IsNullOrWhiteSpace() && _clsTituloReceber.ID > 0)
						{
							Exception exception3 = _clsTituloReceber.Carregar_Atributo(_clsTituloReceber, new string[] { "Pkey" });
							if (exception3 != null)
							{
								return exception3;
							}
						}
						else if (_clsTituloReceber.ID <= 0 && !_clsTituloReceber.Pkey.IsNullOrWhiteSpace())
						{
							_clsTituloReceber.Carregar();
						}
						if (_clsTituloReceber.ID <= 0 || _clsTituloReceber.Pkey.IsNullOrWhiteSpace())
						{
							return new MensagemInformativa_Exception("Título a receber não encontrado.");
						}
						conexaoSqlClient.Fechar();
						using (frmTitulo_Receber _frmTituloReceber = new frmTitulo_Receber(flag))
						{
							_frmTituloReceber.Carregar(new clsTitulo_Receber(null)
							{
								ID = _clsTituloReceber.ID,
								Pkey = _clsTituloReceber.Pkey
							});
							Util.Trabalho.Descansar();
							_frmTituloReceber.ShowDialog(owner);
						}
					}
					return null;
				}
				catch (Exception exception4)
				{
					return exception4;
				}
				finally
				{
					if (conexaoSqlClient != null && conexaoSqlClient.Estado_Conexao == ConnectionState.Open)
					{
						conexaoSqlClient.Fechar();
					}
					Util.Trabalho.Descansar();
				}
			}

			/// <summary>
			/// Loads a production order by ID and opens it modally; the form is not disposed here.
			/// </summary>
			public static void Abrir_Ordem_Producao(int iPror_ID, bool bEditavel)
			{
				Util.Trabalho.Iniciar(true);
				clsOrdem_Producao _clsOrdemProducao = new clsOrdem_Producao(null)
				{
					ID = iPror_ID
				};
				frmOrdem_Producao _frmOrdemProducao = new frmOrdem_Producao(false);
				_frmOrdemProducao.Carregar(_clsOrdemProducao);
				Util.Trabalho.Descansar();
				_frmOrdemProducao.ShowDialog();
			}
		}

		/// <summary>
		/// Rights and audit helpers: event logging, per-build restrictions, directive checks for
		/// the logged-on user, and the handling of flow-interception events.
		/// </summary>
		internal static class Seguranca
		{
			/// <summary>
			/// Forwards to GlobalUtil.Seguranca.Registrar_Evento with the same arguments.
			/// </summary>
			internal static void Registrar_Evento(CALTARIX.ConexaoSqlClient objConexao, BriveVan.Objetos.Eventos.eEventos Evento, string sFonte, string sDocumento = "", string sInfo_Chave = "", string sObservacoes = "", List<clsRestricoes_Item> Restricoes_Item = null, params KeyValuePair<string, string>[] Observacoes_XML)
			{
				BriveVan.Global.GlobalUtil.Seguranca.Registrar_Evento(objConexao, Evento, sFonte, sDocumento, sInfo_Chave, sObservacoes, Restricoes_Item, Observacoes_XML);
			}

			/// <summary>
			/// Opens the event panel limited to one source, as a modal dialog.
			/// </summary>
			public static void Exibir_Log(string sFonte)
			{
				(new frmPainel_Eventos()
				{
					Fonte_Especifica = sFonte
				}).ShowDialog();
			}

			public static clsRestricoes Gerar_Fila_Restricoes()
			{
				return new clsRestricoes();
			}

			/// <summary>
			/// Returns the restriction record for this module name and build, or null when
			/// Carregar_Por_BUILD finds none.
			/// </summary>
			public static clsCALTARIX_Restricao_Build_Exec Verificar_Autorizacao_Por_Build(CALTARIX.ConexaoSqlClient objConexao)
			{
				object obj;
				clsCALTARIX_Restricao_Build_Exec _clsCALTARIXRestricaoBuildExec = new clsCALTARIX_Restricao_Build_Exec(Util.Sessao.Sessao_Atual, objConexao)
				{
					Modulo = BriveVan.Global.GlobalUtil.Titulo_Sistema,
					Build = BriveVan.Global.GlobalUtil.Compilacao
				};
				obj = (_clsCALTARIXRestricaoBuildExec.Carregar_Por_BUILD() ? _clsCALTARIXRestricaoBuildExec : null);
				return (clsCALTARIX_Restricao_Build_Exec)obj;
			}

			/// <summary>
			/// Opens its own connection for a single directive check and closes it afterwards.
			/// </summary>
			public static bool Possui_Acesso(clsDiretiva diretiva)
			{
				CALTARIX.ConexaoSqlClient _conexaoSqlClient = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				bool flag = Util.Seguranca.Possui_Acesso(_conexaoSqlClient, diretiva);
				_conexaoSqlClient.Fechar();
				return flag;
			}

			/// <summary>
			/// Checks the directive for the logged-on user through a fresh clsUsuario that carries
			/// only the user's ID.
			/// </summary>
			public static bool Possui_Acesso(CALTARIX.ConexaoSqlClient objConexao, clsDiretiva diretiva)
			{
				return (new clsUsuario(objConexao)
				{
					ID = Util.Logon.Usuario_Logado.ID
				}).Possui_Acesso(diretiva);
			}

			/// <summary>
			/// Same check with the directive given by its ID string, such as
			/// "DRTV_FIN_PAGAR_ALTERAR" used by _Detalhar_Tela_Titulo.
			/// </summary>
			public static bool Possui_Acesso(CALTARIX.ConexaoSqlClient objConexao, string sDiretiva)
			{
				clsDiretiva _clsDiretiva = new clsDiretiva(null);
				_clsDiretiva.ID = sDiretiva;
				return (new clsUsuario(objConexao)
				{
					ID = Util.Logon.Usuario_Logado.ID
				}).Possui_Acesso(_clsDiretiva);
			}

			/// <summary>
			/// Loads the events recorded under the interception tag and evaluates them with the
			/// overload below; the connection is closed in the finally block even when loading
			/// throws.
			/// </summary>
			public static Exception Processar_Eventos_Interceptacao_Fluxo(Guid TAG_Interceptacao, string sFonte)
			{
				CALTARIX.ConexaoSqlClient _conexaoSqlClient = null;
				Exception exception;
				try
				{
					_conexaoSqlClient = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
					exception = Util.Seguranca.Processar_Eventos_Interceptacao_Fluxo(clsInterceptacao_Fluxo_Eventos.Pegar_Retornos(_conexaoSqlClient, TAG_Interceptacao), sFonte);
				}
				finally
				{
					if (_conexaoSqlClient != null && _conexaoSqlClient.Estado_Conexao == ConnectionState.Open)
					{
						_conexaoSqlClient.Fechar();
					}
				}
				return exception;
			}

			/// <summary>
			/// An empty list lets the flow go on (null). A single Nao_Permitido event shows its text and
			/// cancels without the restrictions dialog. Any other mix goes through clsRestricoes,
			/// which decides. A cancel is returned as OperationCanceledException, which
			/// Erros.Processar_Erro ignores.
			/// </summary>
			public static Exception Processar_Eventos_Interceptacao_Fluxo(List<clsInterceptacao_Fluxo_Eventos> Eventos, string sFonte)
			{
				if (Eventos.Count > 0)
				{
					if (Eventos.Count == 1 && Eventos[0].Tipo == clsInterceptacao_Fluxo_Eventos.eRestricao.Nao_Permitido)
					{
						Util.Mensagem.Exibir_Aviso(Eventos[0].Descricao);
						return new OperationCanceledException();
					}
					clsRestricoes _clsRestrico = new clsRestricoes();
					// Every event is handed to the restrictions queue, which then shows them and
					// decides whether the flow may continue.
					_clsRestrico.Adicionar(Eventos);
					if (!_clsRestrico.Validar(string.Empty, string.Empty, sFonte, "", null))
					{
						return new OperationCanceledException();
					}
				}
				return null;
			}
		}

		/// <summary>
		/// Folder paths for the electronic-invoice integration. The base folder is the
		/// NFE_UNINFE_PATH parameter of the branch, and the other folders append a subfolder and a
		/// backslash, so the parameter must end with a backslash. Example: "D:\NFe\" gives
		/// "D:\NFe\Envio\". Overloads without a connection open and close their own.
		/// </summary>
		internal static class Uninfe
		{
			public static string Pegar_Pasta_Base(clsFilial objFilial)
			{
				CALTARIX.ConexaoSqlClient _conexaoSqlClient = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				string str = Util.Uninfe.Pegar_Pasta_Base(_conexaoSqlClient, objFilial);
				_conexaoSqlClient.Fechar();
				return str;
			}

			public static string Pegar_Pasta_Base(CALTARIX.ConexaoSqlClient objConexao, clsFilial objFilial)
			{
				// Reads the branch's parameter with "" passed as the last argument; the value is
				// turned into a string.
				return BriveVan.Objetos.clsParametro.Pegar(objConexao, "NFE_UNINFE_PATH", objFilial, "").Valor.ToString();
			}

			public static string Pegar_Pasta_Envio(clsFilial objFilial)
			{
				CALTARIX.ConexaoSqlClient _conexaoSqlClient = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				string str = Util.Uninfe.Pegar_Pasta_Envio(_conexaoSqlClient, objFilial);
				_conexaoSqlClient.Fechar();
				return str;
			}

			public static string Pegar_Pasta_Envio(CALTARIX.ConexaoSqlClient objConexao, clsFilial objFilial)
			{
				// Base folder plus "Envio\".
				return string.Concat(Util.Uninfe.Pegar_Pasta_Base(objConexao, objFilial), "Envio\\");
			}

			public static string Pegar_Pasta_Temporaria(clsFilial objFilial)
			{
				CALTARIX.ConexaoSqlClient _conexaoSqlClient = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				string str = Util.Uninfe.Pegar_Pasta_Temporaria(_conexaoSqlClient, objFilial);
				_conexaoSqlClient.Fechar();
				return str;
			}

			public static string Pegar_Pasta_Temporaria(CALTARIX.ConexaoSqlClient objConexao, clsFilial objFilial)
			{
				// Base folder plus "ValnoTra\".
				return string.Concat(Util.Uninfe.Pegar_Pasta_Base(objConexao, objFilial), "ValnoTra\\");
			}

			public static string Pegar_Pasta_Retorno(clsFilial objFilial)
			{
				CALTARIX.ConexaoSqlClient _conexaoSqlClient = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				string str = Util.Uninfe.Pegar_Pasta_Retorno(_conexaoSqlClient, objFilial);
				_conexaoSqlClient.Fechar();
				return str;
			}

			public static string Pegar_Pasta_Retorno(CALTARIX.ConexaoSqlClient objConexao, clsFilial objFilial)
			{
				// Base folder plus "Retorno\".
				return string.Concat(Util.Uninfe.Pegar_Pasta_Base(objConexao, objFilial), "Retorno\\");
			}

			public static string Pegar_Pasta_Erro(clsFilial objFilial)
			{
				CALTARIX.ConexaoSqlClient _conexaoSqlClient = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				string str = Util.Uninfe.Pegar_Pasta_Erro(_conexaoSqlClient, objFilial);
				_conexaoSqlClient.Fechar();
				return str;
			}

			public static string Pegar_Pasta_Erro(CALTARIX.ConexaoSqlClient objConexao, clsFilial objFilial)
			{
				// Base folder plus "Erro\".
				return string.Concat(Util.Uninfe.Pegar_Pasta_Base(objConexao, objFilial), "Erro\\");
			}

			/// <summary>
			/// Downloads a third-party XML from the repository into the temp folder and opens its
			/// DANFE preview. The local path is the temp folder plus the file part that
			/// Arquivo.Pegar_Parte returns, so the download has to save under that same name.
			/// Errors are returned instead of thrown, and the busy state always ends.
			/// </summary>
			public static Exception Imprimir_DANFE_Terceiros_From_Repositorio(string sArquivo_Repositorio)
			{
				Exception exception;
				try
				{
					Util.Trabalho.Iniciar(true);
					string tempPath = Path.GetTempPath();
					// A backslash is added when the temp path lacks one, so the file name can be
					// appended directly.
					if (!tempPath.EndsWith("\\"))
					{
						tempPath = string.Concat(tempPath, "\\");
					}
					Exception exception1 = Repositorio.Download_Arquivo(sArquivo_Repositorio, tempPath);
					if (exception1 != null)
					{
						exception = exception1;
					}
					else
					{
						string str = Arquivo.Pegar_Parte(sArquivo_Repositorio, Arquivo.eParte.Arquivo);
						str = string.Concat(tempPath, str);
						exception1 = Util.Uninfe.Imprimir_DANFE_Terceiros_From_XML(str);
						exception = exception1;
					}
				}
				catch (Exception exception3)
				{
					exception = exception3;
				}
				finally
				{
					Util.Trabalho.Descansar();
				}
				return exception;
			}

			/// <summary>
			/// Opens the DANFE for a local XML through Unidanfe with preview on and printing and
			/// e-mail off, using the "PAISAGEM" configuration; any exception is returned, null on
			/// success.
			/// </summary>
			public static Exception Imprimir_DANFE_Terceiros_From_XML(string sArquivo_XML)
			{
				Exception exception;
				try
				{
					UnidanfeServices.Execute(new UnidanfeConfiguration()
					{
						Arquivo = sArquivo_XML,
						Visualizar = new bool?(true),
						Imprimir = new bool?(false),
						EnviaEmail = new bool?(false),
						Configuracao = "PAISAGEM"
					});
					exception = null;
				}
				catch (Exception exception2)
				{
					exception = exception2;
				}
				return exception;
			}
		}

		/// <summary>
		/// Key/description pair stored as a combo item, with an optional attached object; ToString
		/// returns the description, so list controls show it.
		/// </summary>
		internal class Dicionarioo
		{
			private string myChave = string.Empty;

			private string myDescricao = string.Empty;

			private object myObjeto;

			public string Descricao
			{
				get
				{
					return this.myDescricao;
				}
			}

			public string Chave
			{
				get
				{
					return this.myChave;
				}
			}

			public object Objeto
			{
				get
				{
					return this.myObjeto;
				}
			}

			internal Dicionarioo(string sChave, string sDescricao)
			{
				this.myChave = sChave;
				this.myDescricao = sDescricao;
			}

			internal Dicionarioo(string sChave, string sDescricao, object objObjeto)
			{
				this.myChave = sChave;
				this.myDescricao = sDescricao;
				this.myObjeto = objObjeto;
			}

			public override string ToString()
			{
				return this.myDescricao;
			}

			/// <summary>
			/// Returns the key of a Dicionarioo item, or empty for null. Any other item type makes
			/// the as cast give null, and reading Chave then throws.
			/// </summary>
			public static string Pegar_Chave(object Item)
			{
				string str;
				if (Item != null)
				{
					str = (Item as Util.Dicionarioo).Chave;
				}
				else
				{
					str = string.Empty;
				}
				return str;
			}
		}

		/// <summary>
		/// Helpers that position combo boxes and clear or lock every editor of a given type inside
		/// a container.
		/// </summary>
		internal static class Diversos
		{
			/// <summary>
			/// Resets the selection to iPosicao_Vazia (-1 clears it) and then selects the first
			/// item whose trimmed key equals sID. Keys are read with
			/// CALTARIX.Dicionario.Pegar_Chave, and sID is not trimmed, so "10 " never matches an
			/// item keyed "10".
			/// </summary>
			internal static void Posicionar_comboBoxEdit(ComboBoxEdit comboBoxEdit, string sID, int iPosicao_Vazia = -1)
			{
				comboBoxEdit.SelectedIndex = iPosicao_Vazia;
				int num = 0;
				int count = checked(comboBoxEdit.Properties.Items.Count - 1);
				while (num <= count)
				{
					if (CALTARIX.Dicionario.Pegar_Chave(comboBoxEdit.Properties.Items[num]).Trim() == sID)
					{
						comboBoxEdit.SelectedIndex = num;
						break;
					}
					else
					{
						num = checked(num + 1);
					}
				}
			}

			/// <summary>
			/// Sets every CALTARIXTextEditNumero inside the container to zero.
			/// </summary>
			internal static void Limpar_Controles_CALTARIXTextEditNumero(Control Controle)
			{
				foreach (CALTARIXTextEditNumero caltaRixTextEditNumero in Controle.CALTARIX_FindChildControlsOfType<CALTARIXTextEditNumero>())
				{
					caltaRixTextEditNumero.Valor = decimal.Zero;
				}
			}

			/// <summary>
			/// Calls CALTARIX_Limpar on every CALTARIXPersistencia_Simples inside the container.
			/// </summary>
			internal static void Limpar_Controles_CALTARIXPesistencia_Simples(Control Controle)
			{
				foreach (CALTARIXPersistencia_Simples caltaRixPersistenciaSimple in Controle.CALTARIX_FindChildControlsOfType<CALTARIXPersistencia_Simples>())
				{
					caltaRixPersistenciaSimple.CALTARIX_Limpar();
				}
			}

			/// <summary>
			/// Sets every DateEdit inside the container to null, leaving it empty.
			/// </summary>
			internal static void Limpar_Controles_DateEdit(Control Controle)
			{
				foreach (DateEdit dateEdit in Controle.CALTARIX_FindChildControlsOfType<DateEdit>())
				{
					dateEdit.EditValue = null;
				}
			}

			/// <summary>
			/// Locks or unlocks every supported editor type inside the container: editors become
			/// read-only, while SimpleButton and DropDownButton are disabled instead, so Bloquear
			/// also greys out every button in the container.
			/// </summary>
			internal static void Bloquear_Controles(Control Controle, bool Bloquear = true)
			{
				Util.Diversos.Bloquear_Controles_TextEdit(Controle, Bloquear);
				Util.Diversos.Bloquear_Controles_MemoEdit(Controle, Bloquear);
				Util.Diversos.Bloquear_Controles_CheckEdit(Controle, Bloquear);
				Util.Diversos.Bloquear_Controles_ToggleSwitch(Controle, Bloquear);
				Util.Diversos.Bloquear_Controles_EVRANOTextEditNumero(Controle, Bloquear);
				Util.Diversos.Bloquear_Controles_CALTARIXPesistencia_Simples(Controle, Bloquear);
				Util.Diversos.Bloquear_Controles_ComboBoxEdit(Controle, Bloquear);
				Util.Diversos.Bloquear_Controles_CheckedComboBoxEdit(Controle, Bloquear);
				Util.Diversos.Bloquear_Controles_RadioGroup(Controle, Bloquear);
				Util.Diversos.Bloquear_Controles_SearchLookUpEdit(Controle, Bloquear);
				Util.Diversos.Bloquear_Controles_SimpleButton(Controle, Bloquear);
				Util.Diversos.Bloquear_Controles_DropDownButton(Controle, Bloquear);
				Util.Diversos.Bloquear_Controles_DateEdit(Controle, Bloquear);
			}

			internal static void Bloquear_Controles_TextEdit(Control Controle, bool Bloquear)
			{
				foreach (TextEdit textEdit in Controle.CALTARIX_FindChildControlsOfType<TextEdit>())
				{
					// TextEdits whose names start with "textEdit_Persistencia_" (22 characters)
					// are skipped and left to Bloquear_Controles_CALTARIXPesistencia_Simples.
					if (textEdit.Name.CALTARIX_Pegar_Esquerda(22) == "textEdit_Persistencia_")
					{
						continue;
					}
					textEdit.ReadOnly = Bloquear;
				}
			}

			internal static void Bloquear_Controles_MemoEdit(Control Controle, bool Bloquear)
			{
				foreach (MemoEdit memoEdit in Controle.CALTARIX_FindChildControlsOfType<MemoEdit>())
				{
					memoEdit.ReadOnly = Bloquear;
				}
			}

			internal static void Bloquear_Controles_CheckEdit(Control Controle, bool Bloquear)
			{
				foreach (CheckEdit checkEdit in Controle.CALTARIX_FindChildControlsOfType<CheckEdit>())
				{
					checkEdit.ReadOnly = Bloquear;
				}
			}

			internal static void Bloquear_Controles_ToggleSwitch(Control Controle, bool Bloquear)
			{
				foreach (ToggleSwitch toggleSwitch in Controle.CALTARIX_FindChildControlsOfType<ToggleSwitch>())
				{
					toggleSwitch.ReadOnly = Bloquear;
				}
			}

			internal static void Bloquear_Controles_EVRANOTextEditNumero(Control Controle, bool Bloquear)
			{
				foreach (CALTARIXTextEditNumero caltaRixTextEditNumero in Controle.CALTARIX_FindChildControlsOfType<CALTARIXTextEditNumero>())
				{
					caltaRixTextEditNumero.ReadOnly = Bloquear;
				}
			}

			internal static void Bloquear_Controles_CALTARIXPesistencia_Simples(Control Controle, bool Bloquear)
			{
				foreach (CALTARIXPersistencia_Simples caltaRixPersistenciaSimple in Controle.CALTARIX_FindChildControlsOfType<CALTARIXPersistencia_Simples>())
				{
					caltaRixPersistenciaSimple.CALTARIX_ReadOnly = Bloquear;
				}
			}

			internal static void Bloquear_Controles_ComboBoxEdit(Control Controle, bool Bloquear)
			{
				foreach (ComboBoxEdit comboBoxEdit in Controle.CALTARIX_FindChildControlsOfType<ComboBoxEdit>())
				{
					comboBoxEdit.ReadOnly = Bloquear;
				}
			}

			internal static void Bloquear_Controles_CheckedComboBoxEdit(Control Controle, bool Bloquear)
			{
				foreach (CheckedComboBoxEdit checkedComboBoxEdit in Controle.CALTARIX_FindChildControlsOfType<CheckedComboBoxEdit>())
				{
					checkedComboBoxEdit.ReadOnly = Bloquear;
				}
			}

			internal static void Bloquear_Controles_RadioGroup(Control Controle, bool Bloquear)
			{
				foreach (RadioGroup radioGroup in Controle.CALTARIX_FindChildControlsOfType<RadioGroup>())
				{
					radioGroup.ReadOnly = Bloquear;
				}
			}

			internal static void Bloquear_Controles_SearchLookUpEdit(Control Controle, bool Bloquear)
			{
				foreach (SearchLookUpEdit searchLookUpEdit in Controle.CALTARIX_FindChildControlsOfType<SearchLookUpEdit>())
				{
					searchLookUpEdit.ReadOnly = Bloquear;
				}
			}

			internal static void Bloquear_Controles_SimpleButton(Control Controle, bool Bloquear)
			{
				foreach (SimpleButton simpleButton in Controle.CALTARIX_FindChildControlsOfType<SimpleButton>())
				{
					// Buttons have no read-only mode, so locking means disabling.
					simpleButton.Enabled = !Bloquear;
				}
			}

			internal static void Bloquear_Controles_DropDownButton(Control Controle, bool Bloquear)
			{
				foreach (DropDownButton dropDownButton in Controle.CALTARIX_FindChildControlsOfType<DropDownButton>())
				{
					dropDownButton.Enabled = !Bloquear;
				}
			}

			internal static void Bloquear_Controles_DateEdit(Control Controle, bool Bloquear)
			{
				foreach (DateEdit dateEdit in Controle.CALTARIX_FindChildControlsOfType<DateEdit>())
				{
					dateEdit.ReadOnly = Bloquear;
				}
			}
		}

		/// <summary>
		/// Event data carrying a grid view and the data set to show in it.
		/// </summary>
		public class CALTARIX_Atualizar_Grid_EventArgs : EventArgs
		{
			public GridView GridView
			{
				get;
				set;
			}

			public DataSet DataSource
			{
				get;
				set;
			}

			public CALTARIX_Atualizar_Grid_EventArgs()
			{
			}
		}

		/// <summary>
		/// Modal search dialogs. Each one returns true with the chosen record(s) in the out
		/// parameters when the dialog ends with OK, and false with null outputs otherwise.
		/// </summary>
		internal static class Formularios
		{
			/// <summary>
			/// Note search that requires an item to be selected; the four outputs are copied from
			/// the dialog's properties on OK.
			/// </summary>
			public static bool Exibir_Buscar_Nota_Fiscal(out clsNota_Fiscal_Propria objNota_Fiscal_Propria, out clsNota_Fiscal_Propria_Item objNota_Fiscal_Propria_Item, out clsNota_Fiscal_Terceiros objNota_Fiscal_Terceiros, out clsNota_Fiscal_Terceiros_Item objNota_Fiscal_Terceiros_Item)
			{
				bool flag;
				frmBuscar_Nota_Fiscal _frmBuscarNotaFiscal = new frmBuscar_Nota_Fiscal();
				_frmBuscarNotaFiscal.Obrigar_Selecionar_Item = true;
				_frmBuscarNotaFiscal.ShowDialog();
				if (_frmBuscarNotaFiscal.DialogResult == DialogResult.OK)
				{
					objNota_Fiscal_Propria = _frmBuscarNotaFiscal.Nota_Fiscal_Propria;
					objNota_Fiscal_Propria_Item = _frmBuscarNotaFiscal.Nota_Fiscal_Propria_Item;
					objNota_Fiscal_Terceiros = _frmBuscarNotaFiscal.Nota_Fiscal_Terceiros;
					objNota_Fiscal_Terceiros_Item = _frmBuscarNotaFiscal.Nota_Fiscal_Terceiros_Item;
					_frmBuscarNotaFiscal = null;
					flag = true;
				}
				else
				{
					objNota_Fiscal_Propria = null;
					objNota_Fiscal_Propria_Item = null;
					objNota_Fiscal_Terceiros = null;
					objNota_Fiscal_Terceiros_Item = null;
					_frmBuscarNotaFiscal = null;
					flag = false;
				}
				return flag;
			}

			/// <summary>
			/// Search for a cost or revenue centre.
			/// </summary>
			public static bool Exibir_Buscar_Centro_Custo_Receita(out clsCentro_Custo_Receita objCentro_Custo_Receita)
			{
				bool flag;
				frmBuscar_Centro_Custo_Receita _frmBuscarCentroCustoReceitum = new frmBuscar_Centro_Custo_Receita();
				_frmBuscarCentroCustoReceitum.ShowDialog();
				if (_frmBuscarCentroCustoReceitum.DialogResult == DialogResult.OK)
				{
					objCentro_Custo_Receita = _frmBuscarCentroCustoReceitum.Centro_Custo_Receita;
					_frmBuscarCentroCustoReceitum = null;
					flag = true;
				}
				else
				{
					objCentro_Custo_Receita = null;
					_frmBuscarCentroCustoReceitum = null;
					flag = false;
				}
				return flag;
			}

			/// <summary>
			/// Product search with optional multi-selection.
			/// </summary>
			public static bool Exibir_Buscar_Produto(out List<clsProduto> objProdutos, bool MultiSelecao = false)
			{
				return Util.Formularios._Exibir_Buscar_Produto(out objProdutos, string.Empty, MultiSelecao);
			}

			/// <summary>
			/// Product search with an extra filter passed to the dialog when not blank.
			/// </summary>
			public static bool Exibir_Buscar_Produto(out List<clsProduto> objProdutos, string sComplemento_WHERE, bool MultiSelecao = false)
			{
				return Util.Formularios._Exibir_Buscar_Produto(out objProdutos, sComplemento_WHERE, MultiSelecao);
			}

			/// <summary>
			/// Single-product search: the first element of the returned list is taken, so an OK
			/// result is expected to carry at least one product.
			/// </summary>
			public static bool Exibir_Buscar_Produto(out clsProduto objProduto)
			{
				bool flag;
				List<clsProduto> _clsProduto = new List<clsProduto>();
				if (Util.Formularios._Exibir_Buscar_Produto(out _clsProduto, string.Empty, false))
				{
					objProduto = _clsProduto[0];
					flag = true;
				}
				else
				{
					objProduto = null;
					flag = false;
				}
				return flag;
			}

			public static bool Exibir_Buscar_Produto(out clsProduto objProduto, string sComplemento_WHERE)
			{
				bool flag;
				List<clsProduto> _clsProduto = new List<clsProduto>();
				if (Util.Formularios._Exibir_Buscar_Produto(out _clsProduto, sComplemento_WHERE, false))
				{
					objProduto = _clsProduto[0];
					flag = true;
				}
				else
				{
					objProduto = null;
					flag = false;
				}
				return flag;
			}

			/// <summary>
			/// Shared product search: the WHERE complement is set only when not blank, and on OK
			/// the list comes from CALTARIX_Produtos_Localizados.
			/// </summary>
			private static bool _Exibir_Buscar_Produto(out List<clsProduto> objProdutos, string sComplemento_WHERE, bool MultiSelecao = false)
			{
				bool flag;
				frmBuscar_Produto _frmBuscarProduto = new frmBuscar_Produto(MultiSelecao);
				if (!string.IsNullOrWhiteSpace(sComplemento_WHERE))
				{
					_frmBuscarProduto.CALTARIX_Complemento_WHERE = sComplemento_WHERE;
				}
				_frmBuscarProduto.ShowDialog();
				if (_frmBuscarProduto.DialogResult == DialogResult.OK)
				{
					objProdutos = _frmBuscarProduto.CALTARIX_Produtos_Localizados;
					_frmBuscarProduto = null;
					flag = true;
				}
				else
				{
					objProdutos = null;
					_frmBuscarProduto = null;
					flag = false;
				}
				return flag;
			}

			public static bool Exibir_Buscar_Cliente(out List<clsCliente> objClientes, bool MultiSelecao = false)
			{
				return Util.Formularios._Exibir_Buscar_Cliente(out objClientes, string.Empty, MultiSelecao);
			}

			public static bool Exibir_Buscar_Cliente(out List<clsCliente> objClientes, string sComplemento_WHERE, bool MultiSelecao = false)
			{
				return Util.Formularios._Exibir_Buscar_Cliente(out objClientes, sComplemento_WHERE, MultiSelecao);
			}

			/// <summary>
			/// Single-customer search; takes the first element of the list, as in the product case.
			/// </summary>
			public static bool Exibir_Buscar_Cliente(out clsCliente objCliente)
			{
				bool flag;
				List<clsCliente> _clsCliente = new List<clsCliente>();
				if (Util.Formularios._Exibir_Buscar_Cliente(out _clsCliente, string.Empty, false))
				{
					objCliente = _clsCliente[0];
					flag = true;
				}
				else
				{
					objCliente = null;
					flag = false;
				}
				return flag;
			}

			public static bool Exibir_Buscar_Cliente(out clsCliente objCliente, string sComplemento_WHERE)
			{
				bool flag;
				List<clsCliente> _clsCliente = new List<clsCliente>();
				if (Util.Formularios._Exibir_Buscar_Cliente(out _clsCliente, sComplemento_WHERE, false))
				{
					objCliente = _clsCliente[0];
					flag = true;
				}
				else
				{
					objCliente = null;
					flag = false;
				}
				return flag;
			}

			/// <summary>
			/// Shared customer search, same flow as _Exibir_Buscar_Produto.
			/// </summary>
			private static bool _Exibir_Buscar_Cliente(out List<clsCliente> objClientes, string sComplemento_WHERE, bool MultiSelecao = false)
			{
				bool flag;
				frmBuscar_Cliente _frmBuscarCliente = new frmBuscar_Cliente(MultiSelecao);
				if (!string.IsNullOrWhiteSpace(sComplemento_WHERE))
				{
					_frmBuscarCliente.Complemento_WHERE = sComplemento_WHERE;
				}
				_frmBuscarCliente.ShowDialog();
				if (_frmBuscarCliente.DialogResult == DialogResult.OK)
				{
					objClientes = _frmBuscarCliente.Clientes_Localizados;
					_frmBuscarCliente = null;
					flag = true;
				}
				else
				{
					objClientes = null;
					_frmBuscarCliente = null;
					flag = false;
				}
				return flag;
			}

			public static bool Exibir_Buscar_Fornecedor(out List<clsFornecedor> objFornecedores, bool MultiSelecao = false)
			{
				return Util.Formularios._Exibir_Buscar_Fornecedor(out objFornecedores, string.Empty, MultiSelecao);
			}

			public static bool Exibir_Buscar_Fornecedor(out List<clsFornecedor> objFornecedores, string sComplemento_WHERE, bool MultiSelecao = false)
			{
				return Util.Formularios._Exibir_Buscar_Fornecedor(out objFornecedores, sComplemento_WHERE, MultiSelecao);
			}

			/// <summary>
			/// Single-supplier search; takes the first element of the list.
			/// </summary>
			public static bool Exibir_Buscar_Fornecedor(out clsFornecedor objFornecedor)
			{
				bool flag;
				List<clsFornecedor> _clsFornecedor = new List<clsFornecedor>();
				if (Util.Formularios._Exibir_Buscar_Fornecedor(out _clsFornecedor, string.Empty, false))
				{
					objFornecedor = _clsFornecedor[0];
					flag = true;
				}
				else
				{
					objFornecedor = null;
					flag = false;
				}
				return flag;
			}

			public static bool Exibir_Buscar_Fornecedor(out clsFornecedor objFornecedor, string sComplemento_WHERE)
			{
				bool flag;
				List<clsFornecedor> _clsFornecedor = new List<clsFornecedor>();
				if (Util.Formularios._Exibir_Buscar_Fornecedor(out _clsFornecedor, sComplemento_WHERE, false))
				{
					objFornecedor = _clsFornecedor[0];
					flag = true;
				}
				else
				{
					objFornecedor = null;
					flag = false;
				}
				return flag;
			}

			/// <summary>
			/// Shared supplier search, same flow as _Exibir_Buscar_Produto.
			/// </summary>
			private static bool _Exibir_Buscar_Fornecedor(out List<clsFornecedor> objFornecedores, string sComplemento_WHERE, bool MultiSelecao = false)
			{
				bool flag;
				BriveVan.Componentes.CALTARIXFormularios.Busca.frmBuscar_Fornecedor _frmBuscarFornecedor = new BriveVan.Componentes.CALTARIXFormularios.Busca.frmBuscar_Fornecedor(MultiSelecao);
				if (!string.IsNullOrWhiteSpace(sComplemento_WHERE))
				{
					_frmBuscarFornecedor.Complemento_WHERE = sComplemento_WHERE;
				}
				_frmBuscarFornecedor.ShowDialog();
				if (_frmBuscarFornecedor.DialogResult == DialogResult.OK)
				{
					objFornecedores = _frmBuscarFornecedor.Fornecedores_Localizados;
					_frmBuscarFornecedor = null;
					flag = true;
				}
				else
				{
					objFornecedores = null;
					_frmBuscarFornecedor = null;
					flag = false;
				}
				return flag;
			}

			public static bool Exibir_Buscar_Transportadora(out List<clsTransportadora> objTransportadoras, bool MultiSelecao = false)
			{
				return Util.Formularios._Exibir_Buscar_Transportadora(out objTransportadoras, string.Empty, MultiSelecao);
			}

			public static bool Exibir_Buscar_Transportadora(out List<clsTransportadora> objTransportadoras, string sComplemento_WHERE, bool MultiSelecao = false)
			{
				return Util.Formularios._Exibir_Buscar_Transportadora(out objTransportadoras, sComplemento_WHERE, MultiSelecao);
			}

			/// <summary>
			/// Single-carrier search; takes the first element of the list.
			/// </summary>
			public static bool Exibir_Buscar_Transportadora(out clsTransportadora objTransportadora)
			{
				bool flag;
				List<clsTransportadora> _clsTransportadora = new List<clsTransportadora>();
				if (Util.Formularios._Exibir_Buscar_Transportadora(out _clsTransportadora, string.Empty, false))
				{
					objTransportadora = _clsTransportadora[0];
					flag = true;
				}
				else
				{
					objTransportadora = null;
					flag = false;
				}
				return flag;
			}

			public static bool Exibir_Buscar_Transportadora(out clsTransportadora objTransportadora, string sComplemento_WHERE)
			{
				bool flag;
				List<clsTransportadora> _clsTransportadora = new List<clsTransportadora>();
				if (Util.Formularios._Exibir_Buscar_Transportadora(out _clsTransportadora, sComplemento_WHERE, false))
				{
					objTransportadora = _clsTransportadora[0];
					flag = true;
				}
				else
				{
					objTransportadora = null;
					flag = false;
				}
				return flag;
			}

			/// <summary>
			/// Shared carrier search, same flow as _Exibir_Buscar_Produto.
			/// </summary>
			private static bool _Exibir_Buscar_Transportadora(out List<clsTransportadora> objFornecedores, string sComplemento_WHERE, bool MultiSelecao = false)
			{
				bool flag;
				BriveVan.Componentes.CALTARIXFormularios.Busca.frmBuscar_Transportadora _frmBuscarTransportadora = new BriveVan.Componentes.CALTARIXFormularios.Busca.frmBuscar_Transportadora(MultiSelecao);
				if (!string.IsNullOrWhiteSpace(sComplemento_WHERE))
				{
					_frmBuscarTransportadora.Complemento_WHERE = sComplemento_WHERE;
				}
				_frmBuscarTransportadora.ShowDialog();
				if (_frmBuscarTransportadora.DialogResult == DialogResult.OK)
				{
					objFornecedores = _frmBuscarTransportadora.Transportadoras_Localizados;
					_frmBuscarTransportadora = null;
					flag = true;
				}
				else
				{
					objFornecedores = null;
					_frmBuscarTransportadora = null;
					flag = false;
				}
				return flag;
			}

			/// <summary>
			/// User/group search. The caller's eTipoBusca is cast to the dialog's own enum, so both
			/// must keep the same numeric values. Each selected entry becomes event args built from
			/// its user when one is set, otherwise from its group. Unlike the other searches, a
			/// cancel returns an empty list, not null.
			/// </summary>
			public static bool Exibir_Buscar_Usuarios_Grupos(bool bHabilitar_MultiSelecao, bool bExibir_Inativos, uscManutencao_Usuarios_Grupos_Grid.eTipoBusca TipoBusca, out List<clsUsrGrpSelecionado_EventArgs> Selecionados)
			{
				bool flag;
				frmBuscar_Usuario_Grupo _frmBuscarUsuarioGrupo = new frmBuscar_Usuario_Grupo();
				if (bHabilitar_MultiSelecao)
				{
					_frmBuscarUsuarioGrupo.CALTARIX_Habilitar_CheckBox_Selecao();
				}
				_frmBuscarUsuarioGrupo.Carregar(bExibir_Inativos, (BriveVan.Componentes.CALTARIXFormularios.Busca.Usuarios_Grupos.uscListagem_Usuarios_Grupos_Grid.eTipoBusca)TipoBusca);
				if (_frmBuscarUsuarioGrupo.ShowDialog() == DialogResult.OK)
				{
					Selecionados = _frmBuscarUsuarioGrupo.CALTARIX_Usuarios_Grupos.Select(o => o.Usuario != null ? new clsUsrGrpSelecionado_EventArgs(o.Usuario) : new clsUsrGrpSelecionado_EventArgs(o.Grupo)).ToList();
					flag = true;
				}
				else
				{
					Selecionados = new List<clsUsrGrpSelecionado_EventArgs>();
					flag = false;
				}
				return flag;
			}

			/// <summary>
			/// Inventory search. When no connection is passed one is opened here, and only that one
			/// is closed afterwards; a caller's connection is left open.
			/// </summary>
			public static bool Exibir_Buscar_Inventario(out clsInventario objInventario, CALTARIX.ConexaoSqlClient objConexao = null)
			{
				bool flag;
				bool flag1 = false;
				if (objConexao == null)
				{
					flag1 = true;
					objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				}
				frmBuscar_Inventario _frmBuscarInventario = new frmBuscar_Inventario(objConexao);
				if (_frmBuscarInventario.ShowDialog() == DialogResult.OK)
				{
					objInventario = _frmBuscarInventario.Inventario;
					if (flag1)
					{
						objConexao.Fechar();
					}
					flag = true;
				}
				else
				{
					objInventario = null;
					if (flag1)
					{
						objConexao.Fechar();
					}
					flag = false;
				}
				return flag;
			}
		}

		/// <summary>
		/// Message helpers in two styles: modal message boxes with the system title, and flyouts
		/// shown over the parent's form. While busy, each one switches to the arrow cursor for the
		/// dialog and restores the wait cursor after it.
		/// </summary>
		internal static class Mensagem
		{
			/// <summary>
			/// Shows a flyout with one or two commands over parent.FindForm() and returns the
			/// DialogResult of the command chosen; parent must be on a form.
			/// </summary>
			private static DialogResult _Exibir_Mensagem_Flyout(string sMensagem, Control parent, Image objIcone, DevExpress.XtraBars.Docking2010.Views.WindowsUI.FlyoutCommand Comando_1, DevExpress.XtraBars.Docking2010.Views.WindowsUI.FlyoutCommand Comando_2 = null)
			{
				DialogResult dialogResult;
				if (Util.Trabalho.Trabalhando)
				{
					Application.UseWaitCursor = false;
					Cursor.Current = Cursors.Arrow;
				}
				DevExpress.XtraBars.Docking2010.Views.WindowsUI.FlyoutAction flyoutAction = new DevExpress.XtraBars.Docking2010.Views.WindowsUI.FlyoutAction()
				{
					Caption = BriveVan.Global.GlobalUtil.Titulo_Sistema,
					Description = sMensagem
				};
				flyoutAction.Commands.Add(Comando_1);
				if (Comando_2 != null)
				{
					flyoutAction.Commands.Add(Comando_2);
				}
				flyoutAction.Image = objIcone;
				dialogResult = (DevExpress.XtraBars.Docking2010.Customization.FlyoutDialog.Show(parent.FindForm(), flyoutAction));
				if (Util.Trabalho.Trabalhando)
				{
					Application.UseWaitCursor = true;
					Cursor.Current = Cursors.WaitCursor;
				}
				return dialogResult;
			}

			/// <summary>
			/// Warning box with an exclamation icon and an OK button.
			/// </summary>
			public static void Exibir_Aviso(string sMensagem)
			{
				if (Util.Trabalho.Trabalhando)
				{
					Application.UseWaitCursor = false;
					Cursor.Current = Cursors.Arrow;
				}
				XtraMessageBox.Show(sMensagem, BriveVan.Global.GlobalUtil.Titulo_Sistema, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				if (Util.Trabalho.Trabalhando)
				{
					Application.UseWaitCursor = true;
					Cursor.Current = Cursors.WaitCursor;
				}
			}

			/// <summary>
			/// Warning as a flyout with the exclamation icon and an OK command.
			/// </summary>
			public static void Exibir_Aviso(string sMensagem, Control parent)
			{
				Util.Mensagem._Exibir_Mensagem_Flyout(sMensagem, parent, CALTARIX.Resources.Icones_48.Exclamacao_1, DevExpress.XtraBars.Docking2010.Views.WindowsUI.FlyoutCommand.OK, null);
			}

			/// <summary>
			/// Information box with the asterisk (information) icon.
			/// </summary>
			public static void Exibir_Informacao(string sMensagem)
			{
				if (Util.Trabalho.Trabalhando)
				{
					Application.UseWaitCursor = false;
					Cursor.Current = Cursors.Arrow;
				}
				XtraMessageBox.Show(sMensagem, BriveVan.Global.GlobalUtil.Titulo_Sistema, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				if (Util.Trabalho.Trabalhando)
				{
					Application.UseWaitCursor = true;
					Cursor.Current = Cursors.WaitCursor;
				}
			}

			public static void Exibir_Informacao(string sMensagem, Control parent)
			{
				Util.Mensagem._Exibir_Mensagem_Flyout(sMensagem, parent, CALTARIX.Resources.Icones_48.Informacao_1, DevExpress.XtraBars.Docking2010.Views.WindowsUI.FlyoutCommand.OK, null);
			}

			/// <summary>
			/// Error box with the hand (stop) icon.
			/// </summary>
			public static void Exibir_Erro(string sMensagem)
			{
				if (Util.Trabalho.Trabalhando)
				{
					Application.UseWaitCursor = false;
					Cursor.Current = Cursors.Arrow;
				}
				XtraMessageBox.Show(sMensagem, BriveVan.Global.GlobalUtil.Titulo_Sistema, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				if (Util.Trabalho.Trabalhando)
				{
					Application.UseWaitCursor = true;
					Cursor.Current = Cursors.WaitCursor;
				}
			}

			public static void Exibir_Erro(string sMensagem, Control parent)
			{
				Util.Mensagem._Exibir_Mensagem_Flyout(sMensagem, parent, CALTARIX.Resources.Icones_48.Erro_1, DevExpress.XtraBars.Docking2010.Views.WindowsUI.FlyoutCommand.OK, null);
			}

			/// <summary>
			/// Yes/No question box; returns the button chosen.
			/// </summary>
			public static DialogResult Exibir_Pergunta_Sim_Nao(string sMensagem)
			{
				DialogResult dialogResult;
				if (Util.Trabalho.Trabalhando)
				{
					Application.UseWaitCursor = false;
					Cursor.Current = Cursors.Arrow;
				}
				dialogResult = XtraMessageBox.Show(sMensagem, BriveVan.Global.GlobalUtil.Titulo_Sistema, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (Util.Trabalho.Trabalhando)
				{
					Application.UseWaitCursor = true;
					Cursor.Current = Cursors.WaitCursor;
				}
				return dialogResult;
			}

			/// <summary>
			/// Yes/No question as a flyout with Yes and No commands.
			/// </summary>
			public static DialogResult Exibir_Pergunta_Sim_Nao(string sMensagem, Control parent)
			{
				return Util.Mensagem._Exibir_Mensagem_Flyout(sMensagem, parent, CALTARIX.Resources.Icones_48.Interrogacao_1, DevExpress.XtraBars.Docking2010.Views.WindowsUI.FlyoutCommand.Yes, DevExpress.XtraBars.Docking2010.Views.WindowsUI.FlyoutCommand.No);
			}

			/// <summary>
			/// Yes/No question with the shared delete-confirmation text.
			/// </summary>
			public static DialogResult Exibir_Pergunta_Sim_Nao_Exclusao()
			{
				return Util.Mensagem.Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00024);
			}

			public static DialogResult Exibir_Pergunta_Sim_Nao_Exclusao(Control parent)
			{
				return Util.Mensagem._Exibir_Mensagem_Flyout(Compartilhado.RES_LBL_00024, parent, CALTARIX.Resources.Icones_48.Interrogacao_1, DevExpress.XtraBars.Docking2010.Views.WindowsUI.FlyoutCommand.Yes, DevExpress.XtraBars.Docking2010.Views.WindowsUI.FlyoutCommand.No);
			}

			/// <summary>
			/// Shows a long text in the CALTARIXFormularios long-message window with the given
			/// buttons and icon, returning the button chosen.
			/// </summary>
			public static DialogResult Exibir_Mensagem_Longa(string sMensagem, MessageBoxButtons Botoes, MessageBoxIcon Icone)
			{
				DialogResult dialogResult;
				if (Util.Trabalho.Trabalhando)
				{
					Application.UseWaitCursor = false;
					Cursor.Current = Cursors.Arrow;
				}
				dialogResult = (new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios()).CALTARIX_Exibir_Mensagem_Longa(BriveVan.Global.GlobalUtil.Titulo_Sistema, sMensagem, Botoes, Icone);
				if (Util.Trabalho.Trabalhando)
				{
					Application.UseWaitCursor = true;
					Cursor.Current = Cursors.WaitCursor;
				}
				return dialogResult;
			}

			public static void Exibir_Aviso_Longo(string sMensagem)
			{
				Util.Mensagem.Exibir_Mensagem_Longa(sMensagem, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}

			public static void Exibir_Informacao_Longa(string sMensagem)
			{
				Util.Mensagem.Exibir_Mensagem_Longa(sMensagem, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}

			public static void Exibir_Erro_Longo(string sMensagem)
			{
				Util.Mensagem.Exibir_Mensagem_Longa(sMensagem, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}

			public static DialogResult Exibir_Pergunta_Sim_Nao_Longa(string sMensagem)
			{
				return Util.Mensagem.Exibir_Mensagem_Longa(sMensagem, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			}

			public static DialogResult Exibir_Pergunta_Sim_Nao_Cancelar_Longa(string sMensagem)
			{
				return Util.Mensagem.Exibir_Mensagem_Longa(sMensagem, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
			}

			/// <summary>
			/// Save confirmation: a non-blank sID, an existing record, uses resource text 00030; a
			/// blank one, a new record, uses 00031.
			/// </summary>
			public static DialogResult Exibir_Pergunta_Sim_Nao_Salvar(string sID)
			{
				DialogResult dialogResult;
				if (Util.Trabalho.Trabalhando)
				{
					Application.UseWaitCursor = false;
					Cursor.Current = Cursors.Arrow;
				}
				if (!string.IsNullOrWhiteSpace(sID))
				{
					dialogResult = XtraMessageBox.Show(Compartilhado.RES_LBL_00030, BriveVan.Global.GlobalUtil.Titulo_Sistema, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				}
				else
				{
					dialogResult = XtraMessageBox.Show(Compartilhado.RES_LBL_00031, BriveVan.Global.GlobalUtil.Titulo_Sistema, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				}
				if (Util.Trabalho.Trabalhando)
				{
					Application.UseWaitCursor = true;
					Cursor.Current = Cursors.WaitCursor;
				}
				return dialogResult;
			}

			/// <summary>
			/// Yes/No confirmation with the shared processing text.
			/// </summary>
			public static DialogResult Exibir_Pergunta_Sim_Nao_Confirmar_Processamento()
			{
				DialogResult dialogResult;
				if (Util.Trabalho.Trabalhando)
				{
					Application.UseWaitCursor = false;
					Cursor.Current = Cursors.Arrow;
				}
				dialogResult = XtraMessageBox.Show(Compartilhado.RES_LBL_00039, BriveVan.Global.GlobalUtil.Titulo_Sistema, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (Util.Trabalho.Trabalhando)
				{
					Application.UseWaitCursor = true;
					Cursor.Current = Cursors.WaitCursor;
				}
				return dialogResult;
			}

			/// <summary>
			/// Yes/No confirmation with the shared posting text.
			/// </summary>
			public static DialogResult Exibir_Pergunta_Sim_Nao_Confirmar_Lancamento()
			{
				DialogResult dialogResult;
				if (Util.Trabalho.Trabalhando)
				{
					Application.UseWaitCursor = false;
					Cursor.Current = Cursors.Arrow;
				}
				dialogResult = XtraMessageBox.Show(Compartilhado.RES_LBL_00076, BriveVan.Global.GlobalUtil.Titulo_Sistema, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (Util.Trabalho.Trabalhando)
				{
					Application.UseWaitCursor = true;
					Cursor.Current = Cursors.WaitCursor;
				}
				return dialogResult;
			}
		}

		/// <summary>
		/// Thin access to the session kept in GlobalUtil.Sessao.
		/// </summary>
		internal static class Sessao
		{
			/// <summary>
			/// 120000 ms, which is two minutes.
			/// </summary>
			public const int cntIntervalo_Atualizacao_Sessao = 120000;

			public static clsSessao Sessao_Atual
			{
				get
				{
					return BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual;
				}
			}

			/// <summary>
			/// Creates and saves a session tied to a token.
			/// </summary>
			internal static void Criar_Sessao(BriveVan.Objetos.clsCALTARIX_Token objToken)
			{
				Util.Sessao._Criar_Sessao(objToken, true);
			}

			internal static void Criar_Sessao()
			{
				Util.Sessao._Criar_Sessao(null, true);
			}

			/// <summary>
			/// Creates a session without saving it (bSalvar false); used by the connector logon.
			/// </summary>
			internal static void Criar_Sessao_Conector()
			{
				Util.Sessao._Criar_Sessao(null, false);
			}

			/// <summary>
			/// Passes the machine name from SystemInformation.ComputerName along with the token and
			/// the save flag.
			/// </summary>
			private static void _Criar_Sessao(BriveVan.Objetos.clsCALTARIX_Token objToken, bool bSalvar = true)
			{
				BriveVan.Global.GlobalUtil.Sessao.Criar_Sessao(objToken, bSalvar, SystemInformation.ComputerName);
			}

			internal static void Atualizar_Sessao()
			{
				BriveVan.Global.GlobalUtil.Sessao.Atualizar_Sessao();
			}
		}

		/// <summary>
		/// Error display helpers. OperationCanceledException is treated as an intentional stop and
		/// never shown.
		/// </summary>
		internal static class Erros
		{
			/// <summary>
			/// Only an informative exception with a parent that is on a form is shown as a warning
			/// flyout; every other case goes to the full error screen without a parent.
			/// </summary>
			public static void Processar_Erro_Flyout(Exception ex, Control parent)
			{
				if (!(ex is MensagemInformativa_Exception) || parent == null || parent.FindForm() == null)
				{
					Util.Erros.Processar_Erro(ex, (Control)null);
				}
				else
				{
					Util.Mensagem.Exibir_Aviso(ex.Message, parent);
				}
			}

			/// <summary>
			/// Returns silently for OperationCanceledException, which the flow-interception check
			/// returns when the user is stopped. Other errors go to caltarixErro with the arrow
			/// cursor while its window is up, and the wait cursor is restored after it.
			/// </summary>
			public static void Processar_Erro(Exception ex, Control parent = null)
			{
				if (ex is OperationCanceledException)
				{
					return;
				}
				if (Util.Trabalho.Trabalhando)
				{
					Application.UseWaitCursor = false;
					Cursor.Current = Cursors.Arrow;
				}
				(new caltarixErro()).CALTARIX_Processar_Erro(ex, parent);
				if (Util.Trabalho.Trabalhando)
				{
					Application.UseWaitCursor = true;
					Cursor.Current = Cursors.WaitCursor;
				}
			}

			// Generic over the text so that the callers' Processar_Erro(ex, null) (no parent) resolves to the overload above.
			public static void Processar_Erro<T>(Exception ex, T sMensagem) where T : IConvertible
			{
				// The exception is translated by Traduzir_Erro and shown with the extra text
				// produced by ToString.
				CALTARIX.Winforms.Util.Mensagem.Erros.Exibir_Tela_Erro(CALTARIX.Exceptions.Erros.Traduzir_Erro(ex), sMensagem.ToString());
			}
		}

		/// <summary>
		/// Helpers for the legacy-style screens: the warehouse lookup loader and a generic error
		/// box.
		/// </summary>
		internal static class ValnoTra
		{
			/// <summary>
			/// Defaults: no "all" row, no default key, and every flag Tanto_Faz, so every warehouse
			/// is listed.
			/// </summary>
			public static void Carregar_SearchLookUpEdit_Almoxarifado(ref SearchLookUpEdit objSearchLookup)
			{
				Util.ValnoTra.Carregar_SearchLookUpEdit_Almoxarifado(ref objSearchLookup, false, string.Empty, Util.ValnoTra.eAlmx_Seletor.Tanto_Faz, Util.ValnoTra.eAlmx_Seletor.Tanto_Faz, Util.ValnoTra.eAlmx_Seletor.Tanto_Faz, Util.ValnoTra.eAlmx_Seletor.Tanto_Faz, Util.ValnoTra.eAlmx_Seletor.Tanto_Faz);
			}

			/// <summary>
			/// Loads warehouses into a SearchLookUpEdit. Each Obrigatorio flag adds "column = 1 AND
			/// " and each Proibido adds "column = 0 AND "; Tanto_Faz adds nothing. Example: Vendas
			/// Obrigatorio and Quarentena Proibido give "... FROM Almoxarifados WHERE almx_venda =
			/// 1 AND almx_quarentena = 0 ORDER BY almx_desc".
			/// </summary>
			public static void Carregar_SearchLookUpEdit_Almoxarifado(ref SearchLookUpEdit objSearchLookup, bool bOpcao_Todos, string sAlmx_Pkey_Default, Util.ValnoTra.eAlmx_Seletor Almx_Vendas, Util.ValnoTra.eAlmx_Seletor Almx_Recebimento, Util.ValnoTra.eAlmx_Seletor Almx_WIP, Util.ValnoTra.eAlmx_Seletor Almx_Terceiros, Util.ValnoTra.eAlmx_Seletor Almx_Quarentena)
			{
				CALTARIX.ConexaoSqlClient _conexaoSqlClient = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				DataSet dataSet = new DataSet();
				StringBuilder stringBuilder = new StringBuilder();
				Guid _guid = Guid.NewGuid();
				stringBuilder.Append("SELECT Almx_Pkey, Almx_Desc ");
				stringBuilder.Append("FROM Almoxarifados ");
				stringBuilder.Append("WHERE ");
				if (Almx_Vendas == Util.ValnoTra.eAlmx_Seletor.Obrigatorio)
				{
					stringBuilder.Append("almx_venda = 1 AND ");
				}
				else if (Almx_Vendas == Util.ValnoTra.eAlmx_Seletor.Proibido)
				{
					stringBuilder.Append("almx_venda = 0 AND ");
				}
				if (Almx_Recebimento == Util.ValnoTra.eAlmx_Seletor.Obrigatorio)
				{
					stringBuilder.Append("almx_recebimento = 1 AND ");
				}
				else if (Almx_Recebimento == Util.ValnoTra.eAlmx_Seletor.Proibido)
				{
					stringBuilder.Append("almx_recebimento = 0 AND ");
				}
				if (Almx_WIP == Util.ValnoTra.eAlmx_Seletor.Obrigatorio)
				{
					stringBuilder.Append("almx_wip = 1 AND ");
				}
				else if (Almx_WIP == Util.ValnoTra.eAlmx_Seletor.Proibido)
				{
					stringBuilder.Append("almx_wip = 0 AND ");
				}
				if (Almx_Terceiros == Util.ValnoTra.eAlmx_Seletor.Obrigatorio)
				{
					stringBuilder.Append("almx_terceiros = 1 AND ");
				}
				else if (Almx_Terceiros == Util.ValnoTra.eAlmx_Seletor.Proibido)
				{
					stringBuilder.Append("almx_terceiros = 0 AND ");
				}
				if (Almx_Quarentena == Util.ValnoTra.eAlmx_Seletor.Obrigatorio)
				{
					stringBuilder.Append("almx_quarentena = 1 AND ");
				}
				else if (Almx_Quarentena == Util.ValnoTra.eAlmx_Seletor.Proibido)
				{
					stringBuilder.Append("almx_quarentena = 0 AND ");
				}
				// The trailing "AND " of the last condition is removed first.
				if (CALTARIX.Funcoes.Texto.Pegar_Direita(stringBuilder.ToString(), 4) == "AND ")
				{
					stringBuilder.Remove(checked(stringBuilder.Length - 4), 4);
				}
				// If no flag added a condition, the now-dangling "WHERE " is removed too, giving
				// "... FROM Almoxarifados ORDER BY almx_desc".
				if (CALTARIX.Funcoes.Texto.Pegar_Direita(stringBuilder.ToString(), 6) == "WHERE ")
				{
					stringBuilder.Remove(checked(stringBuilder.Length - 6), 6);
				}
				stringBuilder.Append("ORDER BY almx_desc");
				dataSet = _conexaoSqlClient.Carregar_DataSet(stringBuilder.ToString());
				if (bOpcao_Todos)
				{
					DataRow item = dataSet.Tables[0].NewRow();
					item["Almx_Pkey"] = Guid.NewGuid().ToByteArray();
					item["Almx_Desc"] = "<TODOS>";
					dataSet.Tables[0].Rows.InsertAt(item, 0);
				}
				_conexaoSqlClient.Fechar();
				_conexaoSqlClient = null;
				// The lookup shows Almx_Desc and stores Almx_Pkey as its value.
				objSearchLookup.Properties.DisplayMember = "Almx_Desc";
				objSearchLookup.Properties.ValueMember = "Almx_Pkey";
				objSearchLookup.Properties.DataSource = dataSet.Tables[0];
				if (bOpcao_Todos)
				{
					objSearchLookup.EditValue = _guid.ToString();
				}
				else if (dataSet.Tables[0].Rows.Count > 0)
				{
					objSearchLookup.EditValue = dataSet.Tables[0].Rows[0]["almx_pkey"].ToString();
				}
				// The default key is compared with each row's Almx_Pkey text after trimming;
				// sAlmx_Pkey_Default must not be null, since Trim is called on it.
				if (sAlmx_Pkey_Default.Trim() != string.Empty)
				{
					int count = checked(dataSet.Tables[0].Rows.Count - 1);
					for (int i = 0; i <= count; i = checked(i + 1))
					{
						if (dataSet.Tables[0].Rows[i]["Almx_Pkey"].ToString() != sAlmx_Pkey_Default.Trim())
						{
							continue;
						}
						objSearchLookup.EditValue = i;
						break;
					}
				}
				dataSet.Dispose();
				dataSet = null;
			}

			public static void Tratar_Erro(Exception ex)
			{
				Util.ValnoTra._Tratar_Erro(ex, "Ocorreu uma falha durante processamento.");
			}

			public static void Tratar_Erro(Exception ex, string sMensagem)
			{
				Util.ValnoTra._Tratar_Erro(ex, sMensagem);
			}

			/// <summary>
			/// Ends the busy state first, then shows "message.\nInforme a mensagem abaixo ao
			/// suporte técnico.\n\nMessage:...\nSource:..." with the exception's message and
			/// source.
			/// </summary>
			private static void _Tratar_Erro(Exception ex, string sMensagem)
			{
				Util.Trabalho.Descansar();
				Util.Mensagem.Exibir_Erro(string.Format("{0}.\nInforme a mensagem abaixo ao suporte técnico.\n\nMessage:{1}\nSource:{2}", sMensagem, ex.Message, ex.Source));
			}

			/// <summary>
			/// Three-way filter for one warehouse flag: 1 requires it, 0 ignores it, -1 excludes
			/// it.
			/// </summary>
			public enum eAlmx_Seletor
			{
				Obrigatorio = 1,
				Tanto_Faz = 0,
				Proibido = -1
			}
		}

		/// <summary>
		/// Prepares e-mails in the local Outlook through Office interop.
		/// </summary>
		internal static class Outlook
		{
			/// <summary>
			/// Creates a mail item and shows it without sending, leaving the user to send it. The
			/// subject and body are set only when not blank, while To and CC are always assigned.
			/// Attachments are added by path. Any COM or file error is shown through Processar_Erro
			/// instead of being thrown.
			/// </summary>
			public static void Gerar_Email(string sTO, string sCC, string sAssunto, string sCorpo_Mensagem, Microsoft.Office.Interop.Outlook.OlBodyFormat CorpoFormato = Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatHTML, List<string> Anexos = null)
			{
				Microsoft.Office.Interop.Outlook._MailItem applicationClass;
				try
				{
					applicationClass = (Microsoft.Office.Interop.Outlook._MailItem)(new Microsoft.Office.Interop.Outlook.ApplicationClass()).CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
					// The item's Inspector is read before any field is set.
					Microsoft.Office.Interop.Outlook.Inspector getInspector = applicationClass.GetInspector;
					if (!sAssunto.IsNullOrWhiteSpace())
					{
						applicationClass.Subject = sAssunto;
					}
					applicationClass.BodyFormat = CorpoFormato;
					if (!sCorpo_Mensagem.IsNullOrWhiteSpace())
					{
						// The body property follows the format: HTML goes to HTMLBody, rich text
						// to RTFBody, and plain or any other format to Body.
						if (CorpoFormato == Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatHTML)
						{
							applicationClass.HTMLBody = sCorpo_Mensagem;
						}
						else if (CorpoFormato != Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatPlain)
						{
							if (CorpoFormato == Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatRichText)
							{
								applicationClass.RTFBody = sCorpo_Mensagem;
							}
							else
							{
								applicationClass.Body = sCorpo_Mensagem;
							}
						}
						else
						{
							applicationClass.Body = sCorpo_Mensagem;
						}
					}
					applicationClass.To = sTO;
					applicationClass.CC = sCC;
					if (Anexos != null && Anexos.Count > 0)
					{
						foreach (string anexo in Anexos)
						{
							applicationClass.Attachments.Add(anexo, Type.Missing, Type.Missing, Type.Missing);
						}
					}
					applicationClass.Display(Type.Missing);
				}
				catch (Exception exception1)
				{
					Exception exception = exception1;
					Util.Erros.Processar_Erro(exception, (Control)null);
				}
			}
		}

		/// <summary>
		/// Logged-on user, company, branch and database settings, forwarded to GlobalUtil.Logon,
		/// plus the logon flows that fill them.
		/// </summary>
		internal static class Logon
		{
			public static bool IS_CALTARIX_Admin
			{
				get
				{
					return BriveVan.Global.GlobalUtil.Logon.IS_CALTARIX_Admin();
				}
			}

			public static clsUsuario Usuario_Interno_Sistema
			{
				get
				{
					return BriveVan.Global.GlobalUtil.Logon.Usuario_Interno_Sistema;
				}
			}

			public static clsEmpresa Empresa
			{
				get
				{
					return BriveVan.Global.GlobalUtil.Logon.Empresa;
				}
			}

			public static List<clsFilial> Filiais
			{
				get
				{
					return BriveVan.Global.GlobalUtil.Logon.Filiais;
				}
			}

			public static clsFilial Filial_Atual
			{
				get
				{
					return BriveVan.Global.GlobalUtil.Logon.Filial_Atual;
				}
			}

			public static string String_Conexao
			{
				get
				{
					return BriveVan.Global.GlobalUtil.Logon.String_Conexao;
				}
			}

			public static clsUsuario Usuario_Logado
			{
				get
				{
					return BriveVan.Global.GlobalUtil.Logon.Usuario_Logado;
				}
			}

			public static clsVendedor Vendedor_Logado
			{
				get
				{
					return BriveVan.Global.GlobalUtil.Logon.Vendedor_Logado;
				}
			}

			public static string SQL_Senha
			{
				get
				{
					return BriveVan.Global.GlobalUtil.Logon.SQL_Senha;
				}
				set
				{
					BriveVan.Global.GlobalUtil.Logon.SQL_Senha = value;
				}
			}

			public static string SQL_Usuario
			{
				get
				{
					return BriveVan.Global.GlobalUtil.Logon.SQL_Usuario;
				}
				set
				{
					BriveVan.Global.GlobalUtil.Logon.SQL_Usuario = value;
				}
			}

			public static string SQL_Banco_Dados
			{
				get
				{
					return BriveVan.Global.GlobalUtil.Logon.SQL_Banco_Dados;
				}
				set
				{
					BriveVan.Global.GlobalUtil.Logon.SQL_Banco_Dados = value;
				}
			}

			public static string SQL_Servidor
			{
				get
				{
					return BriveVan.Global.GlobalUtil.Logon.SQL_Servidor;
				}
				set
				{
					BriveVan.Global.GlobalUtil.Logon.SQL_Servidor = value;
				}
			}

			/// <summary>
			/// Shows the user-validation dialog and returns the validated user on OK.
			/// </summary>
			internal static bool Validar_Usuario(out clsUsuario objUsuario)
			{
				bool flag;
				frmValidacao_Usuario _frmValidacaoUsuario = new frmValidacao_Usuario();
				_frmValidacaoUsuario.ShowDialog();
				if (_frmValidacaoUsuario.DialogResult == DialogResult.OK)
				{
					objUsuario = _frmValidacaoUsuario.Usuario;
					_frmValidacaoUsuario = null;
					flag = true;
				}
				else
				{
					objUsuario = null;
					_frmValidacaoUsuario = null;
					flag = false;
				}
				return flag;
			}

			/// <summary>
			/// True only when validation succeeds and the validated user has the same ID as the
			/// expected one.
			/// </summary>
			internal static bool Validar_Usuario(clsUsuario objUsuario_a_Validar)
			{
				clsUsuario _clsUsuario;
				bool flag = Util.Logon.Validar_Usuario(out _clsUsuario);
				if (flag)
				{
					flag = _clsUsuario.ID == objUsuario_a_Validar.ID;
				}
				return flag;
			}

			/// <summary>
			/// Interactive token logon: the PIN is asked from the user.
			/// </summary>
			internal static bool Registrar_Logon_Token_Interativo(string sArquivo_Token)
			{
				return Util.Logon._Registrar_Logon_Token(sArquivo_Token, string.Empty, true);
			}

			/// <summary>
			/// Background token logon with a given PIN; nothing is shown on failure.
			/// </summary>
			internal static bool Registrar_Logon_Token_Nao_Interativo(string sArquivo_Token, string sPIN)
			{
				return Util.Logon._Registrar_Logon_Token(sArquivo_Token, sPIN, false);
			}

			/// <summary>
			/// Logs on from a token file. The steps are: get the PIN and open the file, check that
			/// the file allows this kind of use, take its database settings, check expiry against
			/// server time, check the stored token's checksum, load the user and check that user
			/// and employee are active, initialise the PIN on first interactive use, and register
			/// the logon. Any failure returns false; messages appear only in interactive mode.
			/// </summary>
			private static bool _Registrar_Logon_Token(string sArquivo_Token, string sPIN, bool bLogon_Interativo)
			{
				clsCALTARIX_Token_Arquivo _clsCALTARIXTokenArquivo = null;
				// A background logon without a PIN fails at once, without trying the file.
				if (sPIN == string.Empty && !bLogon_Interativo)
				{
					return false;
				}
				if (sPIN == string.Empty && bLogon_Interativo)
				{
					// Up to three attempts. From the second one the remaining count is shown: i =
					// 1 gives 3 - 1 = 2, i = 2 gives 1. A blank or cancelled PIN ends the logon.
					for (int i = 0; i < 3; i = checked(i + 1))
					{
						string str = string.Empty;
						if (i != 0)
						{
							int num = checked(3 - i);
							str = string.Format(Mensagens_Telas.Util_Logon_Token_PIN_Restante, num.ToString("N0"));
						}
						sPIN = Util.Logon.Pegar_PIN(Mensagens_Telas.Util_Logon_Token_PIN_Solicitacao, str);
						if (string.IsNullOrWhiteSpace(sPIN))
						{
							return false;
						}
						_clsCALTARIXTokenArquivo = new clsCALTARIX_Token_Arquivo(sArquivo_Token, sPIN);
						if (_clsCALTARIXTokenArquivo.Carregado)
						{
							break;
						}
						// Only an invalid PIN leads to another attempt; any other error when
						// opening the file ends the logon.
						if (!(_clsCALTARIXTokenArquivo.Erro is PINInvalido_Exception))
						{
							if (bLogon_Interativo)
							{
								Util.Erros.Processar_Erro(_clsCALTARIXTokenArquivo.Erro, (Control)null);
							}
							return false;
						}
					}
					// Reached after three invalid PINs.
					if (!_clsCALTARIXTokenArquivo.Carregado)
					{
						Util.Mensagem.Exibir_Erro(Mensagens_Telas.Util_Logon_Token_PIN_Tentativas_Esgotadas);
						return false;
					}
				}
				else
				{
					// Path for a PIN given by the caller, interactive or not: a single attempt.
					_clsCALTARIXTokenArquivo = new clsCALTARIX_Token_Arquivo(sArquivo_Token, sPIN);
					if (!_clsCALTARIXTokenArquivo.Carregado)
					{
						if (bLogon_Interativo)
						{
							Util.Erros.Processar_Erro(_clsCALTARIXTokenArquivo.Erro, (Control)null);
						}
						return false;
					}
				}
				// The file itself says whether it may be used interactively, in the background or
				// both.
				if (bLogon_Interativo && !_clsCALTARIXTokenArquivo.Uso_Interativo)
				{
					Util.Mensagem.Exibir_Erro(Mensagens_Telas.Util_Logon_Token_Logon_Interativo_Negado);
					return false;
				}
				if (!bLogon_Interativo && !_clsCALTARIXTokenArquivo.Uso_Background)
				{
					return false;
				}
				// The file's database settings are stored before the connection below is created
				// from String_Conexao.
				Util.Logon.SQL_Banco_Dados = _clsCALTARIXTokenArquivo.SQL_Banco_Dados;
				Util.Logon.SQL_Servidor = _clsCALTARIXTokenArquivo.SQL_Servidor;
				Util.Logon.SQL_Usuario = _clsCALTARIXTokenArquivo.SQL_Usuario;
				Util.Logon.SQL_Senha = _clsCALTARIXTokenArquivo.SQL_Senha;
				CALTARIX.ConexaoSqlClient _conexaoSqlClient;
				try
				{
					_conexaoSqlClient = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
					// Expiry is compared with the server's clock, not the local one; the token is
					// usable only while Data_Validade is later than server time.
					if (_clsCALTARIXTokenArquivo.Data_Validade <= _conexaoSqlClient.Pegar_Data_Servidor())
					{
						_conexaoSqlClient.Fechar();
						_conexaoSqlClient = null;
						if (bLogon_Interativo)
						{
							Util.Mensagem.Exibir_Erro(string.Format(Mensagens_Telas.Util_Logon_Token_Expirado, _clsCALTARIXTokenArquivo.Data_Validade.ToString("dd/MM/yyyy HH:mm")));
						}
						return false;
					}
				}
				catch (Exception exception1)
				{
					Exception exception = exception1;
					if (bLogon_Interativo)
					{
						Util.Mensagem.Exibir_Erro(string.Concat(Mensagens_Telas.frmLogin___SemConexao, "\n\n", exception.Message));
					}
					return false;
				}
				clsCALTARIX_Token _clsCALTARIXToken = new clsCALTARIX_Token(null, _conexaoSqlClient)
				{
					ID = _clsCALTARIXTokenArquivo.ID
				};
				// The token record must exist in the database, and its checksum must equal the
				// file's.
				if (_clsCALTARIXToken.Carregar())
				{
					if (_clsCALTARIXTokenArquivo.Checksum == _clsCALTARIXToken.Checksum)
					{
						BriveVan.Global.GlobalUtil.Logon.Usuario_Logado = new clsUsuario(_conexaoSqlClient)
						{
							ID = _clsCALTARIXTokenArquivo.ID_Usuario
						};
						if (BriveVan.Global.GlobalUtil.Logon.Usuario_Logado.Carregar())
						{
							string str1 = Util.Logon.Verificar_Situacao_Acesso(BriveVan.Global.GlobalUtil.Logon.Usuario_Logado);
							if (str1 == string.Empty)
							{
								// First interactive use of an uninitialised token: the new PIN is
								// asked twice and must match, then the user must pass the
								// validation dialog as the same user, and only then is the file
								// initialised with the new PIN.
								if (bLogon_Interativo && !_clsCALTARIXTokenArquivo.Inicializado)
								{
									string str2 = Util.Logon.Pegar_PIN(Mensagens_Telas.Util_Logon_Token_PIN_Inicializacao_1);
									string str3 = Util.Logon.Pegar_PIN(Mensagens_Telas.Util_Logon_Token_PIN_Inicializacao_2);
									if (str2 != str3)
									{
										_conexaoSqlClient.Fechar();
										_conexaoSqlClient = null;
										Util.Mensagem.Exibir_Erro(Mensagens_Telas.Util_Logon_Token_PIN_Inicializacao_Nao_Confere);
										return false;
									}
									if (!Util.Logon.Validar_Usuario(BriveVan.Global.GlobalUtil.Logon.Usuario_Logado))
									{
										_conexaoSqlClient.Fechar();
										_conexaoSqlClient = null;
										Util.Mensagem.Exibir_Erro(Mensagens_Telas.Util_Logon_Token_PIN_Inicializacao_Negada);
										return false;
									}
									clsCALTARIX_Token_Arquivo.Inicializar_Token(sArquivo_Token, _clsCALTARIXTokenArquivo.Token, str2);
								}
								// Interactive registration with session creation, linked to this
								// token.
								Util.Logon._Registrar_Logon(true, _conexaoSqlClient, _clsCALTARIXToken, true);
								return true;
							}
							_conexaoSqlClient.Fechar();
							_conexaoSqlClient = null;
							BriveVan.Global.GlobalUtil.Logon.Usuario_Logado = null;
							if (bLogon_Interativo)
							{
								Util.Mensagem.Exibir_Erro(str1);
							}
							return false;
						}
						else
						{
							_conexaoSqlClient.Fechar();
							_conexaoSqlClient = null;
							if (bLogon_Interativo)
							{
								Util.Mensagem.Exibir_Erro(Mensagens_Telas.Util_Logon_Token_Usuario_Invalido);
							}
							return false;
						}
					}
					else
					{
						_conexaoSqlClient.Fechar();
						_conexaoSqlClient = null;
						if (bLogon_Interativo)
						{
							Util.Mensagem.Exibir_Erro(Mensagens_Telas.Util_Logon_Token_Token_Invalido);
						}
						return false;
					}
				}
				else
				{
					_conexaoSqlClient.Fechar();
					_conexaoSqlClient = null;
					if (bLogon_Interativo)
					{
						Util.Mensagem.Exibir_Erro(Mensagens_Telas.Util_Logon_Token_Nao_Localizado);
					}
					return false;
				}
			}

			/// <summary>
			/// Password logon on an open connection. A login that does not load returns false with
			/// an empty reason; an inactive user or employee returns false with the reason and
			/// clears the logged-on user; otherwise the logon is registered with a new session.
			/// </summary>
			internal static bool Registrar_Logon(CALTARIX.ConexaoSqlClient objConexao, string sNome_Login, string sSenha, out string sMotivo_Recusa)
			{
				sMotivo_Recusa = string.Empty;
				BriveVan.Global.GlobalUtil.Logon.Usuario_Logado = new clsUsuario(objConexao)
				{
					Nome_Login = sNome_Login,
					Senha = sSenha
				};
				if (!BriveVan.Global.GlobalUtil.Logon.Usuario_Logado.Carregar_Por_Login())
				{
					return false;
				}
				sMotivo_Recusa = Util.Logon.Verificar_Situacao_Acesso(BriveVan.Global.GlobalUtil.Logon.Usuario_Logado);
				if (sMotivo_Recusa != string.Empty)
				{
					BriveVan.Global.GlobalUtil.Logon.Usuario_Logado = null;
					return false;
				}
				Util.Logon._Registrar_Logon(true, objConexao, null, true);
				object funcionario = BriveVan.Global.GlobalUtil.Logon.Usuario_Logado.Funcionario;
				return true;
			}

			/// <summary>
			/// Logon for the connector: stores the given database settings, loads the user by ID,
			/// registers a non-interactive logon (with a session only when asked) and closes the
			/// connection. Returns false when the user does not load.
			/// </summary>
			internal static bool Registrar_Logon_Conector(string sSQL_Banco_Dados, string sSQL_Servidor, string sSQL_Usuario, string sSQL_Senha, string sUsuario_ID, bool bCriar_Sessao = false)
			{
				BriveVan.Global.GlobalUtil.Desbloquear("<UNLOCK_CODE>");
				Util.Logon.SQL_Banco_Dados = sSQL_Banco_Dados;
				Util.Logon.SQL_Servidor = sSQL_Servidor;
				Util.Logon.SQL_Usuario = sSQL_Usuario;
				Util.Logon.SQL_Senha = sSQL_Senha;
				CALTARIX.ConexaoSqlClient _conexaoSqlClient = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				BriveVan.Global.GlobalUtil.Logon.Usuario_Logado = new clsUsuario(_conexaoSqlClient)
				{
					ID = sUsuario_ID
				};
				if (!BriveVan.Global.GlobalUtil.Logon.Usuario_Logado.Carregar())
				{
					return false;
				}
				Util.Logon._Registrar_Logon(false, _conexaoSqlClient, null, bCriar_Sessao);
				_conexaoSqlClient.Fechar();
				return true;
			}

			/// <summary>
			/// Returns an empty string when access is allowed, otherwise the inactive-user or
			/// inactive-employee message with "\n\n" passed as its {0}. The user's own status is
			/// checked before the employee's.
			/// </summary>
			internal static string Verificar_Situacao_Acesso(clsUsuario objUsuario)
			{
				string str;
				if (objUsuario.Inativo)
				{
					object[] str1 = new object[] { "\n\n" };
					str = string.Format(Mensagens_Telas.Util_Logon_Usuario_Inativo, str1);
				}
				else
				{
					clsFuncionario funcionario = objUsuario.Funcionario;
					if (funcionario != null && funcionario.Inativo)
					{
						object[] objArray = new object[] { "\n\n" };
						str = string.Format(Mensagens_Telas.Util_Logon_Colaborador_Inativo, objArray);
					}
					else
					{
						str = string.Empty;
					}
				}
				return str;
			}

			/// <summary>
			/// Fills the logon state in a set order: salesperson, branch list, current branch,
			/// company, session, parameters. The branch picker appears only for an interactive
			/// logon that creates a session, by a user who may switch branches, when more than one
			/// branch exists; otherwise the user's default branch is loaded.
			/// </summary>
			private static void _Registrar_Logon(bool bLogon_Interativo, CALTARIX.ConexaoSqlClient objConexao, BriveVan.Objetos.clsCALTARIX_Token objToken, bool bCriar_Sessao = true)
			{
				string str = string.Empty;
				string id = BriveVan.Global.GlobalUtil.Logon.Usuario_Logado.Funcionario.ID;
				string str1 = BriveVan.Global.GlobalUtil.Logon.Usuario_Logado.Filial_Padrao.ID;
				// The employee's ID keys the salesperson lookup, so the user must have an
				// employee; a user who is not a salesperson leaves Vendedor_Logado null.
				BriveVan.Global.GlobalUtil.Logon.Vendedor_Logado = new clsVendedor(null, objConexao)
				{
					ID = BriveVan.Global.GlobalUtil.Logon.Usuario_Logado.Funcionario.ID
				};
				if (!BriveVan.Global.GlobalUtil.Logon.Vendedor_Logado.Carregar())
				{
					BriveVan.Global.GlobalUtil.Logon.Vendedor_Logado = null;
				}
				clsFilial _clsFilial = new clsFilial(null, objConexao);
				BriveVan.Global.GlobalUtil.Logon.Filiais = new List<clsFilial>();
				BriveVan.Global.GlobalUtil.Logon.Filiais = _clsFilial.Pegar_Filiais();
				if (BriveVan.Global.GlobalUtil.Logon.Usuario_Logado.Pode_Alternar_Filiais && BriveVan.Global.GlobalUtil.Logon.Filiais.Count > 1 && bLogon_Interativo && bCriar_Sessao)
				{
					Util.Logon._Alternar_Filial(objConexao);
				}
				else
				{
					BriveVan.Global.GlobalUtil.Logon.Filial_Atual = new clsFilial(null, objConexao);
					BriveVan.Global.GlobalUtil.Logon.Filial_Atual.ID = BriveVan.Global.GlobalUtil.Logon.Usuario_Logado.Filial_Padrao.ID;
					BriveVan.Global.GlobalUtil.Logon.Filial_Atual.Carregar();
				}
				BriveVan.Global.GlobalUtil.Logon.Empresa = new clsEmpresa(null, objConexao);
				BriveVan.Global.GlobalUtil.Logon.Empresa.Carregar();
				// A token logon starts a token-linked session, a password logon a plain one, and a
				// call with bCriar_Sessao false the unsaved connector session.
				if (bCriar_Sessao)
				{
					if (objToken != null)
					{
						Util.Sessao.Criar_Sessao(objToken);
					}
					else
					{
						Util.Sessao.Criar_Sessao();
					}
				}
				else
				{
					Util.Sessao.Criar_Sessao_Conector();
				}
				Util.Logon._Carregar_Parametros(objConexao);
			}

			/// <summary>
			/// Reads the CryptKey, TokenAPI and URL_Base settings and the serial-number stock mode,
			/// which is on only when its parameter is exactly "1".
			/// </summary>
			private static void _Carregar_Parametros(CALTARIX.ConexaoSqlClient objConexao)
			{
				BriveVan.Global.GlobalUtil.D4Sign.CryptKey = BriveVan.Objetos.clsParametro.Pegar(objConexao, "ERP_D4SIGN_CRYPTKEY", "").Valor;
				BriveVan.Global.GlobalUtil.D4Sign.TokenAPI = BriveVan.Objetos.clsParametro.Pegar(objConexao, "ERP_D4SIGN_TOKEN_API", "").Valor;
				BriveVan.Global.GlobalUtil.D4Sign.URL_Base = BriveVan.Objetos.clsParametro.Pegar(objConexao, "ERP_D4SIGN_URL", "").Valor;
				BriveVan.Global.GlobalUtil.Logon.Is_Estoque_Modo_Numero_Serie = BriveVan.Objetos.clsParametro.Pegar(objConexao, "ESTOQUE_MODO_NUM_SERIE", "").Valor == "1";
			}

			/// <summary>
			/// Clears the user and the current branch and ends the session; company, salesperson
			/// and branch list keep their values.
			/// </summary>
			internal static void Logoff()
			{
				BriveVan.Global.GlobalUtil.Logon.Usuario_Logado = null;
				BriveVan.Global.GlobalUtil.Logon.Filial_Atual = null;
				BriveVan.Global.GlobalUtil.Sessao.Encerrar_Sessao();
			}

			/// <summary>
			/// Lets the logged-on user switch branches, using a connection of its own.
			/// </summary>
			public static void Alternar_Filial()
			{
				CALTARIX.ConexaoSqlClient _conexaoSqlClient = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				Util.Logon._Alternar_Filial(_conexaoSqlClient);
				_conexaoSqlClient.Fechar();
			}

			/// <summary>
			/// Shows the branch picker and loads the branch chosen there as the current branch;
			/// Filial_Selecionada is read after the dialog, so the picker must always provide one.
			/// </summary>
			private static void _Alternar_Filial(CALTARIX.ConexaoSqlClient objConexao)
			{
				frmAlternar_Filial _frmAlternarFilial = new frmAlternar_Filial();
				_frmAlternarFilial.Conexao = objConexao;
				_frmAlternarFilial.ShowDialog();
				BriveVan.Global.GlobalUtil.Logon.Filial_Atual = new clsFilial(Util.Sessao.Sessao_Atual, objConexao);
				BriveVan.Global.GlobalUtil.Logon.Filial_Atual.ID = _frmAlternarFilial.Filial_Selecionada.ID;
				BriveVan.Global.GlobalUtil.Logon.Filial_Atual.Carregar();
				_frmAlternarFilial.Close();
				_frmAlternarFilial = null;
			}

			/// <summary>
			/// Menu access for the logged-on user: false when nobody is logged on; otherwise the
			/// user's own rights are checked first and, only when they do not grant access, the
			/// user is loaded and each of the user's groups is checked until one does.
			/// </summary>
			internal static bool Possui_Acesso(clsMenu objMenu)
			{
				if (BriveVan.Global.GlobalUtil.Logon.Usuario_Logado == null)
				{
					return false;
				}
				CALTARIX.ConexaoSqlClient _conexaoSqlClient = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				clsUsuario _clsUsuario = new clsUsuario(_conexaoSqlClient)
				{
					ID = BriveVan.Global.GlobalUtil.Logon.Usuario_Logado.ID
				};
				bool flag1 = Util.Logon.Possui_Acesso(_conexaoSqlClient, _clsUsuario, objMenu);
				if (!flag1)
				{
					_clsUsuario.Carregar();
					foreach (clsGrupo grupo in _clsUsuario.Grupos)
					{
						flag1 = Util.Logon.Possui_Acesso(_conexaoSqlClient, grupo, objMenu);
						if (flag1)
						{
							break;
						}
					}
				}
				_conexaoSqlClient.Fechar();
				return flag1;
			}

			/// <summary>
			/// Checks one user's menu right through a fresh clsUsuario with just the ID.
			/// </summary>
			internal static bool Possui_Acesso(CALTARIX.ConexaoSqlClient objConexao, clsUsuario objUsuario_Pesquisado, clsMenu objMenu)
			{
				return (new clsUsuario(objConexao)
				{
					ID = objUsuario_Pesquisado.ID
				}).Possui_Acesso(objMenu);
			}

			/// <summary>
			/// Checks one group's menu right through a fresh clsGrupo with the current session.
			/// </summary>
			internal static bool Possui_Acesso(CALTARIX.ConexaoSqlClient objConexao, clsGrupo objGrupo_Pesquisado, clsMenu objMenu)
			{
				return (new clsGrupo(Util.Sessao.Sessao_Atual, objConexao)
				{
					ID = objGrupo_Pesquisado.ID
				}).Possui_Acesso(objMenu);
			}

			public static string Pegar_PIN()
			{
				return Util.Logon.Pegar_PIN(string.Empty, string.Empty);
			}

			public static string Pegar_PIN(string sMensagem)
			{
				return Util.Logon.Pegar_PIN(sMensagem, string.Empty);
			}

			/// <summary>
			/// Shows the PIN dialog with optional prompt and error text; returns the PIN on OK and
			/// an empty string otherwise, which callers treat as a cancel.
			/// </summary>
			public static string Pegar_PIN(string sMensagem, string sMensagem_Erro)
			{
				string pIN;
				frmPIN _frmPIN = new frmPIN();
				if (!string.IsNullOrWhiteSpace(sMensagem))
				{
					_frmPIN.Mensagem = sMensagem;
				}
				if (!string.IsNullOrWhiteSpace(sMensagem_Erro))
				{
					_frmPIN.Mensagem_Erro = sMensagem_Erro;
				}
				if (_frmPIN.ShowDialog() == DialogResult.OK)
				{
					pIN = _frmPIN.PIN;
				}
				else
				{
					pIN = string.Empty;
				}
				return pIN;
			}

			/// <summary>
			/// Reads the database server's date and time over a short-lived connection.
			/// </summary>
			public static DateTime Pegar_Data_Hora_Servidor()
			{
				CALTARIX.ConexaoSqlClient _conexaoSqlClient = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
				DateTime dateTime = _conexaoSqlClient.Pegar_Data_Servidor();
				_conexaoSqlClient.Fechar();
				return dateTime;
			}
		}

		/// <summary>
		/// Process-wide busy state: wait cursor, optional wait form, and a caption and progress bar
		/// in the main window's status bar.
		/// </summary>
		internal static class Trabalho
		{
			/// <summary>
			/// Single flag with no nesting count: one Descansar ends the busy state however many
			/// Iniciar calls came before. Example: A starts work, calls B, and B calls Iniciar and
			/// Descansar; after B returns, Trabalhando is false while A is still running.
			/// </summary>
			private static bool myTrabalhando;

			public static bool Trabalhando
			{
				get
				{
					return myTrabalhando;
				}
			}

			/// <summary>
			/// Sets the flag and the wait cursor; with the main window set, it also shows the wait
			/// form when asked and not already shown, sets the caption from sAviso and resets the
			/// progress bar to maximum 0 and value 0.
			/// </summary>
			private static void _Iniciar(string sTitulo, string sAviso, bool bExibir_WaitForm)
			{
				myTrabalhando = true;
				Application.UseWaitCursor = true;
				Cursor.Current = Cursors.WaitCursor;
				if (Util.myFormularioMDI != null)
				{
					if (bExibir_WaitForm && !Util.myFormularioMDI.splashScreenManager_Principal.IsSplashFormVisible)
					{
						Util.myFormularioMDI.splashScreenManager_Principal.ShowWaitForm();
					}
					Util.myFormularioMDI.barStaticItem_Trabalho_Titulo.Visibility = BarItemVisibility.Always;
					Util.myFormularioMDI.barStaticItem_Trabalho_Titulo.Caption = sAviso.Trim();
					// The progress bar is hidden here; the Progresso.Iniciar overloads show it
					// again after this call.
					Util.Trabalho.Progresso.Descansar();
					Util.myFormularioMDI.repositoryItemProgressBar_Trabalho_Progresso.PercentView = true;
					Util.myFormularioMDI.repositoryItemProgressBar_Trabalho_Progresso.Maximum = 0;
					Util.myFormularioMDI.barEditItem_Trabalho_Progresso.EditValue = 0;
					Util.myFormularioMDI.repositoryItemProgressBar_Trabalho_Progresso.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
				}
				// Lets the cursor and caption repaint before the caller's work holds the UI
				// thread.
				Application.DoEvents();
			}

			public static void Iniciar(bool bExibir_WaitForm = true)
			{
				Util.Trabalho._Iniciar(BriveVan.Global.GlobalUtil.Trabalho.TituloDefault, BriveVan.Global.GlobalUtil.Trabalho.AvisoDefault, bExibir_WaitForm);
			}

			public static void Iniciar(string sAviso, bool bExibir_WaitForm = true)
			{
				Util.Trabalho._Iniciar(BriveVan.Global.GlobalUtil.Trabalho.TituloDefault, sAviso, bExibir_WaitForm);
			}

			public static void Iniciar(string sTitulo, string sAviso, bool bExibir_WaitForm = true)
			{
				Util.Trabalho._Iniciar(sTitulo, sAviso, bExibir_WaitForm);
			}

			/// <summary>
			/// Sets the status caption; with bForcarDoEvents the change is painted immediately.
			/// </summary>
			public static void Atualizar_Titulo(string sTitulo, bool bForcarDoEvents)
			{
				if (Util.myFormularioMDI != null)
				{
					Util.myFormularioMDI.barStaticItem_Trabalho_Titulo.Caption = sTitulo.Trim();
				}
				if (bForcarDoEvents)
				{
					Application.DoEvents();
				}
			}

			/// <summary>
			/// Writes the same caption item as Atualizar_Titulo and also updates the wait form's
			/// description when it is visible.
			/// </summary>
			public static void Atualizar_Aviso(string sAviso, bool bForcarDoEvents)
			{
				if (Util.myFormularioMDI != null)
				{
					Util.myFormularioMDI.barStaticItem_Trabalho_Titulo.Caption = sAviso.Trim();
					if (Util.myFormularioMDI.splashScreenManager_Principal.IsSplashFormVisible)
					{
						Util.myFormularioMDI.splashScreenManager_Principal.SetWaitFormDescription(sAviso);
					}
				}
				if (bForcarDoEvents)
				{
					Application.DoEvents();
				}
			}

			/// <summary>
			/// Hides the progress bar and caption, closes the wait form if shown, restores the
			/// arrow cursor and pumps messages; the flag is cleared last. Called while not busy, it
			/// only re-hides the items and resets the cursor.
			/// </summary>
			public static void Descansar()
			{
				if (Util.myFormularioMDI != null)
				{
					Util.myFormularioMDI.barEditItem_Trabalho_Progresso.Visibility = BarItemVisibility.Never;
					Util.myFormularioMDI.barStaticItem_Trabalho_Titulo.Visibility = BarItemVisibility.Never;
					if (Util.myFormularioMDI.splashScreenManager_Principal.IsSplashFormVisible)
					{
						Util.myFormularioMDI.splashScreenManager_Principal.CloseWaitForm();
					}
				}
				Application.UseWaitCursor = false;
				Cursor.Current = Cursors.Arrow;
				Application.DoEvents();
				myTrabalhando = false;
			}

			/// <summary>
			/// Determinate progress in the status bar, on top of the busy state.
			/// </summary>
			internal static class Progresso
			{
				/// <summary>
				/// Starts the busy state with the default texts and shows the bar with the given
				/// maximum; the wait form is off by default here.
				/// </summary>
				public static void Iniciar(int iMaximo, bool bExibir_WaitForm = false)
				{
					Util.Trabalho._Iniciar(BriveVan.Global.GlobalUtil.Trabalho.TituloDefault, BriveVan.Global.GlobalUtil.Trabalho.AvisoDefault, bExibir_WaitForm);
					Util.Trabalho.Progresso._Exibir_Barra(iMaximo);
				}

				public static void Iniciar(string sTitulo, string sAviso, int iMaximo, bool bExibir_WaitForm = false)
				{
					Util.Trabalho._Iniciar(sTitulo, sAviso, bExibir_WaitForm);
					Util.Trabalho.Progresso._Exibir_Barra(iMaximo);
				}

				public static void Iniciar(string sAviso, int iMaximo, bool bExibir_WaitForm = false)
				{
					Util.Trabalho._Iniciar(BriveVan.Global.GlobalUtil.Trabalho.TituloDefault, sAviso, bExibir_WaitForm);
					Util.Trabalho.Progresso._Exibir_Barra(iMaximo);
				}

				/// <summary>
				/// Sets the maximum and shows the bar; does nothing without the main window.
				/// </summary>
				private static void _Exibir_Barra(int iMaximo)
				{
					if (Util.myFormularioMDI == null)
					{
						return;
					}
					Util.myFormularioMDI.repositoryItemProgressBar_Trabalho_Progresso.Maximum = iMaximo;
					Util.myFormularioMDI.barEditItem_Trabalho_Progresso.Visibility = BarItemVisibility.Always;
				}

				/// <summary>
				/// Updates only the text, in the status bar and on the wait form.
				/// </summary>
				public static void Atualizar(string sAviso)
				{
					if (Util.myFormularioMDI != null)
					{
						if (Util.myFormularioMDI.splashScreenManager_Principal.IsSplashFormVisible)
						{
							Util.myFormularioMDI.splashScreenManager_Principal.SetWaitFormDescription(sAviso);
						}
						Util.myFormularioMDI.barStaticItem_Trabalho_Titulo.Caption = sAviso.Trim();
					}
					Application.DoEvents();
				}

				/// <summary>
				/// Moves the bar only when the value fits under the current maximum: with a maximum
				/// of 10, a value of 12 leaves the bar where it was. It also shows the bar again if
				/// it was hidden.
				/// </summary>
				public static void Atualizar(string sAviso, int iProgresso_Atual)
				{
					if (Util.myFormularioMDI != null)
					{
						Util.myFormularioMDI.barStaticItem_Trabalho_Titulo.Caption = sAviso.Trim();
						if (Util.myFormularioMDI.splashScreenManager_Principal.IsSplashFormVisible)
						{
							Util.myFormularioMDI.splashScreenManager_Principal.SetWaitFormDescription(sAviso);
						}
						if (Util.myFormularioMDI.barEditItem_Trabalho_Progresso.Visibility == BarItemVisibility.Never)
						{
							Util.myFormularioMDI.barEditItem_Trabalho_Progresso.Visibility = BarItemVisibility.Always;
						}
						if (iProgresso_Atual <= Util.myFormularioMDI.repositoryItemProgressBar_Trabalho_Progresso.Maximum)
						{
							Util.myFormularioMDI.barEditItem_Trabalho_Progresso.EditValue = iProgresso_Atual;
						}
					}
					Application.DoEvents();
				}

				/// <summary>
				/// Sets the maximum and the value together, only when the value does not exceed the
				/// new maximum.
				/// </summary>
				public static void Atualizar(string sAviso, int iProgresso_Atual, int iMaximo)
				{
					if (Util.myFormularioMDI != null)
					{
						Util.myFormularioMDI.barStaticItem_Trabalho_Titulo.Caption = sAviso.Trim();
						if (Util.myFormularioMDI.splashScreenManager_Principal.IsSplashFormVisible)
						{
							Util.myFormularioMDI.splashScreenManager_Principal.SetWaitFormDescription(sAviso);
						}
						if (iProgresso_Atual <= iMaximo)
						{
							Util.myFormularioMDI.repositoryItemProgressBar_Trabalho_Progresso.Maximum = iMaximo;
							Util.myFormularioMDI.barEditItem_Trabalho_Progresso.EditValue = iProgresso_Atual;
						}
					}
					Application.DoEvents();
				}

				/// <summary>
				/// Adds one to the bar value, which must hold a boxed int as these methods store
				/// it; nothing stops the value from passing the maximum.
				/// </summary>
				public static void Incrementar()
				{
					if (Util.myFormularioMDI != null)
					{
						Util.myFormularioMDI.barEditItem_Trabalho_Progresso.EditValue = checked((int)Util.myFormularioMDI.barEditItem_Trabalho_Progresso.EditValue + 1);
					}
					Application.DoEvents();
				}

				/// <summary>
				/// Current bar value, or 0 without the main window.
				/// </summary>
				public static int Progresso_Atual
				{
					get
					{
						int maximum;
						if (Util.myFormularioMDI == null)
						{
							maximum = 0;
						}
						else
						{
							maximum = Convert.ToInt32(Util.myFormularioMDI.barEditItem_Trabalho_Progresso.EditValue);
						}
						return maximum;
					}
				}

				/// <summary>
				/// Current bar maximum, or 0 without the main window.
				/// </summary>
				public static int Maximo
				{
					get
					{
						int maximum;
						if (Util.myFormularioMDI == null)
						{
							maximum = 0;
						}
						else
						{
							maximum = Convert.ToInt32(Util.myFormularioMDI.repositoryItemProgressBar_Trabalho_Progresso.Maximum);
						}
						return maximum;
					}
				}

				/// <summary>
				/// Subtracts one from the bar value; unlike Incrementar, it does not pump messages.
				/// </summary>
				public static void Decrementar()
				{
					if (Util.myFormularioMDI != null)
					{
						Util.myFormularioMDI.barEditItem_Trabalho_Progresso.EditValue = checked((int)Util.myFormularioMDI.barEditItem_Trabalho_Progresso.EditValue - 1);
					}
				}

				/// <summary>
				/// Hides only the bar; cursor, wait form and busy flag stay as they are.
				/// </summary>
				public static void Descansar()
				{
					if (Util.myFormularioMDI != null)
					{
						Util.myFormularioMDI.barEditItem_Trabalho_Progresso.Visibility = BarItemVisibility.Never;
					}
					Application.DoEvents();
				}
			}

			/// <summary>
			/// Separate progress window for batch work, kept in one static field.
			/// </summary>
			internal static class Lote
			{
				/// <summary>
				/// At most one batch window; a new Iniciar closes and disposes the previous one.
				/// </summary>
				private static frmBatch_Work form;

				/// <summary>
				/// Starts the busy state with the wait form, replaces any open batch window and
				/// shows the new one modeless, owned by owner when given. Closing it disposes it
				/// and clears the field, so later Incrementar and Descansar calls skip the window.
				/// </summary>
				public static void Iniciar(IWin32Window owner, int iMaximo, string Titulo)
				{
					Util.Trabalho.Iniciar(true);
					if (Util.Trabalho.Lote.form != null && !Util.Trabalho.Lote.form.IsDisposed)
					{
						Util.Trabalho.Lote.form.Close();
						Util.Trabalho.Lote.form.Dispose();
						Util.Trabalho.Lote.form = null;
					}
					Util.Trabalho.Lote.form = new frmBatch_Work(iMaximo, Titulo);
					Util.Trabalho.Lote.form.FormClosed += new FormClosedEventHandler((object s, FormClosedEventArgs e) => {
						try
						{
							// TopMost is reset inside its own try so that a failure there does not
							// stop the Dispose and the field reset that follow.
							Util.Trabalho.Lote.form.TopMost = false;
						}
						catch
						{
						}
						Util.Trabalho.Lote.form.Dispose();
						Util.Trabalho.Lote.form = null;
					});
					if (owner == null)
					{
						Util.Trabalho.Lote.form.Show();
					}
					else
					{
						Util.Trabalho.Lote.form.Show(owner);
					}
				}

				/// <summary>
				/// Passes the status and description of the step just finished to the window, and
				/// moves its bar unless told not to.
				/// </summary>
				public static void Incrementar(frmBatch_Work.eSit Situacao_Anterior, string Descricao_Anterior, bool IncrementarProgressBar = true)
				{
					if (Util.Trabalho.Lote.form != null)
					{
						Util.Trabalho.Lote.form.Incrementar(Situacao_Anterior, Descricao_Anterior, IncrementarProgressBar);
					}
				}

				/// <summary>
				/// Marks the batch as finished with a final title, leaving the window open, then
				/// ends the busy state.
				/// </summary>
				public static void Descansar(string Titulo)
				{
					if (Util.Trabalho.Lote.form != null)
					{
						Util.Trabalho.Lote.form.Concluir(Titulo);
					}
					Util.Trabalho.Descansar();
				}
			}
		}

		/// <summary>
		/// Customization IDs that Logon.Empresa.ID_Customizacao can hold. The Vendas_* routing
		/// methods compare string literals instead of these constants, so changing a value here
		/// does not change which screens they pick.
		/// </summary>
		internal static class Customizacao
		{
			public const string ID_IXNEDEX = "IXNEDEX";

			public const string ID_Fenvetor = "FENVETOR_CAMBUI";

			public const string ID_Ixterel = "IXTEREL";

			public const string ID_AZ_Dalvito_Brasil = "AZ";

			public const string ID_AZ_Dalvito_Peru = "AZ_PERU";

			public const string ID_AZ_Dalvito_Chile = "AZ_CHILE";

			public const string ID_AZ_Dalvito_Mexico = "AZ_MEXICO";

			public const string ID_AZ_Dalvito_Colombia = "AZ_COLOMBIA";

			public const string ID_Ceramica_da_Mata = "PRISARIA";

			public const string ID_Ceramica_Calvorio = "CALVORIO";

			public const string ID_Ceramica_Milano = "MILANO";

			public const string ID_Casa_dos_bebedouros = "BEBEDOUROS_SUPR";

			public const string ID_Talsafen = "CAMP_LUVAS";

			public const string ID_CALTARIX_Sistemas = "CALTARIX_SISTEMAS";

			public const string ID_Sybevel = "SYBEVEL";

			public const string ID_PrisaVel = "EQUIPA";

			public const string ID_Lorrador = "LORRADOR";

			public const string ID_Welvarel = "EVRANO_WELVAREL";

			public const string ID_Evtelio = "EVTELIO";

			public const string ID_Dratevan = "DRATEVAN";

			public const string ID_Renlatra = "RENLATRA";

			public const string ID_Scott_Plasticos = "SCOTT";

			public const string ID_VL_Madeira = "IXVEVEL";

			public const string ID_Nornevo = "NORNEVO";

			public const string ID_Obnemex = "OBNEMEX";

			public const string ID_RalneRel = "RALNEREL";

			public const string ID_3_VIAS = "CALTEVO";

			public const string ID_RALNETRA = "RALNETRA";

			public const string ID_DORVEVIA_MATRIZ = "DORVEVIA";

			public const string ID_DORVEVIA_BLUMENAU = "BLUMENAU";

			public const string ID_DORVEVIA_MANAUS = "MANAUS";

			public const string ID_DORVEVIA_PACAJUS = "DORVEVIA_PACAJUS";

			public const string ID_DORVEVIA_VALINHOS = "FABRICA_VALINHOS";

			public const string ID_DORVEVIA_USA = "DORVEVIA_USA";

			public const string ID_DalriZo = "HPC";

			public const string ID_DALSALIN = "DALSALIN";
		}
	}
}

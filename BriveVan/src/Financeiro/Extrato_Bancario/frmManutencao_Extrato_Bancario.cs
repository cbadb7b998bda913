/*
 * Hosts a set of bank statement views (balances, panel, statement, credit balances, client and
 * supplier credit statements, cheques) inside a DevExpress ribbon form, switched through a
 * navigation menu. The constructor first asks a stored procedure whether the logged user is
 * credit-restricted, then wires each filter control's events to its view's grid refresh, and
 * builds the menu, leaving out the credit group when restricted. On Load the filters are loaded
 * and cleared, and the balances grid is filled once. Selecting a menu item rebuilds the ribbon for
 * that view, and its grid is filled on the first visit only. Drill-down events from the balance
 * views switch to a statement view and position its filter on the chosen account.
 */
using System;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using CALTARIX;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using BriveVan.Componentes;
using BriveVan.Componentes.Filtros;

namespace BriveVan.Financeiro.Extrato_Bancario {
	public class frmManutencao_Extrato_Bancario : RibbonForm {

		#region Criação do Formulário

		/// <summary>
		/// One-time flags, so each view's grid is filled automatically only on its first selection;
		/// later refreshes come from filter events.
		/// </summary>
		private bool myCheques_Carregados;
		private bool mySaldos_Credito_Carregados;
		private bool mySaldos_Carregados;
		private bool myForm_Carregado;
		private bool myPainel_Carregado;

		/// <summary>
		/// When true, the credit group is left out of the menu; it is also forced true when the
		/// restriction lookup fails.
		/// </summary>
		private bool myCredito_Restrito;

		/// <summary>
		/// Error from the restriction lookup in the constructor, held until Load shows it as a
		/// flyout; null when the lookup succeeded.
		/// </summary>
		private Exception myErro_Restricao;

		/// <summary>
		/// Each view is paired with its own filter control; the pairs are linked in Ligar_Filtro
		/// and Inicializar_Componentes.
		/// </summary>
		private uscManutencao_Extrato_Bancario_Saldos_Filtro myFiltro_Saldos = new uscManutencao_Extrato_Bancario_Saldos_Filtro();
		private uscManutencao_Extrato_Bancario_Saldos mySaldos = new uscManutencao_Extrato_Bancario_Saldos();
		private uscManutencao_Extrato_Bancario_Painel_Filtro myFiltro_Painel = new uscManutencao_Extrato_Bancario_Painel_Filtro();
		private uscManutencao_Extrato_Bancario_Painel myPainel = new uscManutencao_Extrato_Bancario_Painel();
		private uscManutencao_Extrato_Bancario_Filtro myFiltro = new uscManutencao_Extrato_Bancario_Filtro();
		private uscManutencao_Extrato_Bancario_Extrato myExtrato = new uscManutencao_Extrato_Bancario_Extrato();
		private uscManutencao_Extrato_Bancario_Credito_Saldos_Filtro myFiltro_Saldos_Credito = new uscManutencao_Extrato_Bancario_Credito_Saldos_Filtro();
		private uscManutencao_Extrato_Bancario_Credito_Saldos mySaldos_Credito = new uscManutencao_Extrato_Bancario_Credito_Saldos();
		/// <summary>
		/// The client and supplier credit statements reuse the plain filter and statement types;
		/// Inicializar_Componentes sets their account type and credit mode.
		/// </summary>
		private uscManutencao_Extrato_Bancario_Filtro myFiltro_Credito_Cliente = new uscManutencao_Extrato_Bancario_Filtro();
		private uscManutencao_Extrato_Bancario_Extrato myExtrato_Credito_Cliente = new uscManutencao_Extrato_Bancario_Extrato();
		private uscManutencao_Extrato_Bancario_Filtro myFiltro_Credito_Fornecedor = new uscManutencao_Extrato_Bancario_Filtro();
		private uscManutencao_Extrato_Bancario_Extrato myExtrato_Credito_Fornecedor = new uscManutencao_Extrato_Bancario_Extrato();
		private uscManutencao_Extrato_Bancario_Cheques_Filtro myFiltro_Cheques = new uscManutencao_Extrato_Bancario_Cheques_Filtro();
		private uscManutencao_Extrato_Bancario_Cheques myCheques = new uscManutencao_Extrato_Bancario_Cheques();

		public frmManutencao_Extrato_Bancario(){

			InitializeComponent();

			// Must run before Inicializar_Componentes, which reads myCredito_Restrito to decide
			// whether to add the credit group.
			myErro_Restricao = Carregar_Restricao_Credito();

			caltarixMenu_Navegacao.CALTARIX_Selecionar += new EventHandler<CALTARIXMenu_Navegacao_SelecionarEventArgs>(CaltarixMenu_Navegacao_CALTARIX_Selecionar);
			
			Ligar_Filtro(myFiltro, myExtrato);
			Ligar_Filtro(myFiltro_Credito_Cliente, myExtrato_Credito_Cliente);
			Ligar_Filtro(myFiltro_Credito_Fornecedor, myExtrato_Credito_Fornecedor);

			// Both an explicit refresh request and a filter change reload the balances grid.
			myFiltro_Saldos.CALTARIX_Atualizar_Grid += delegate {
				mySaldos.Atualizar_Grid();
			};
			myFiltro_Saldos.CALTARIX_Filtro_Alterado += delegate {
				mySaldos.Atualizar_Grid();
			};
			mySaldos.CALTARIX_Abrir_Extrato += new EventHandler<Abrir_Extrato_Saldos_EventArgs>(MySaldos_CALTARIX_Abrir_Extrato);
			
			myFiltro_Painel.CALTARIX_Atualizar_Grid += delegate {
				myPainel.Atualizar_Grid();
			};
			myFiltro_Painel.CALTARIX_Filtro_Alterado += delegate {
				myPainel.Atualizar_Grid();
			};
			
			// The balances and panel filters share account selection, so a change in one refreshes
			// the other, but only once that view has been filled for the first time; before then
			// its first selection does the fill.
			myFiltro_Saldos.CALTARIX_Contas_Alteradas += delegate {
				if(myPainel_Carregado) {
					myPainel.Atualizar_Grid();
				}
			};
			myFiltro_Painel.CALTARIX_Contas_Alteradas += delegate {
				if(mySaldos_Carregados) {
					mySaldos.Atualizar_Grid();
				}
			};

			myFiltro_Saldos_Credito.CALTARIX_Atualizar_Grid += delegate {
				mySaldos_Credito.Atualizar_Grid();
			};
			myFiltro_Saldos_Credito.CALTARIX_Filtro_Alterado += delegate {
				mySaldos_Credito.Atualizar_Grid();
			};
			mySaldos_Credito.CALTARIX_Abrir_Extrato += new EventHandler<Abrir_Extrato_Credito_EventArgs>(MySaldos_Credito_CALTARIX_Abrir_Extrato);

			myFiltro_Cheques.CALTARIX_Atualizar_Grid += delegate {
				myCheques.Atualizar_Grid();
			};
			myFiltro_Cheques.CALTARIX_Filtro_Alterado += delegate {
				myCheques.Atualizar_Grid();
			};

			Inicializar_Componentes();

			this.Load += new EventHandler(frmManutencao_Extrato_Bancario_Load);

		}

		/// <summary>
		/// Gives the statement view a reference to its filter and refreshes the grid on a refresh
		/// request or a change of account or nature.
		/// </summary>
		private void Ligar_Filtro(uscManutencao_Extrato_Bancario_Filtro objFiltro, uscManutencao_Extrato_Bancario_Extrato objExtrato) {

			objExtrato.CALTARIX_Componente_Filtro = objFiltro;

			objFiltro.CALTARIX_Atualizar_Grid += delegate {
				objExtrato.Atualizar_Grid();
			};
			objFiltro.CALTARIX_Conta_Ou_Natureza_Alterada += delegate {
				objExtrato.Atualizar_Grid();
			};

		}
		
		/// <summary>
		/// Returns null on success or the caught exception on failure. Restriction is read from
		/// column "Restrito" of the first row of the first table, so an empty result throws and
		/// falls into the catch, which defaults to restricted and hides the credit views.
		/// </summary>
		private Exception Carregar_Restricao_Credito() {

			ConexaoSqlClient objConexao = null;

			try {

				Stored_Procedure objSP = new Stored_Procedure("sp_frmManutencao_Extrato_Bancario_Credito_Restrito");
				
				objSP.Adicionar_Parametro("@cuse_pkey", SqlDbType.Char, BriveVan.Util.Logon.Usuario_Logado.ID, false);

				objConexao = new ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);

				objConexao.Carregar_Stored_Procedure(objSP);
				this.myCredito_Restrito = Convert.ToBoolean(objSP.Retorno_DataSet.Tables[0].Rows[0]["Restrito"]);

				return null;

			} catch(Exception objException) {
				this.myCredito_Restrito = true;
				return objException;
			} finally {
				// Closes only a connection that was created and actually opened, since the failure
				// may happen before either.
				if(objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) {
					objConexao.Fechar();
				}
			}
			
		}

		/// <summary>
		/// Shows any restriction error, loads the three account filters, resets every filter, then
		/// fills the balances grid.
		/// </summary>
		private void frmManutencao_Extrato_Bancario_Load(object sender, EventArgs e) {
			
			if(this.myErro_Restricao != null) {
				BriveVan.Util.Erros.Processar_Erro_Flyout(this.myErro_Restricao, this);
			}

			// One try covers all three loads: if the first throws, the other two are skipped, but
			// the filter reset below still runs.
			try {
				this.myFiltro.Carregar();
				this.myFiltro_Credito_Cliente.Carregar();
				this.myFiltro_Credito_Fornecedor.Carregar();
			} catch(Exception objException) {
				BriveVan.Util.Erros.Processar_Erro_Flyout(objException, this);
			}

			this.myFiltro.Limpar_Filtros();
			this.myFiltro_Credito_Cliente.Limpar_Filtros();
			this.myFiltro_Credito_Fornecedor.Limpar_Filtros();
			this.myFiltro_Saldos_Credito.Limpar_Filtros();
			this.myFiltro_Saldos.Limpar_Filtros();
			this.myFiltro_Painel.Limpar_Filtros();
			this.myFiltro_Cheques.Limpar_Filtros();

			// A Saldos selection handled before this point skips its refresh because this flag is
			// false; the check below then performs it.
			this.myForm_Carregado = true;

			// The shared flag makes the balances grid fill exactly once, whichever of Load or the
			// Saldos selection gets there second.
			if(!this.mySaldos_Carregados) {
				this.mySaldos_Carregados = true;
				this.mySaldos.Atualizar_Grid();
			}
			
		}

		private void Inicializar_Componentes() {
			
			// Both credit filters are the same type as the main one; the account type limits which
			// accounts each offers.
			myFiltro_Credito_Cliente.CALTARIX_Tipo_Conta = CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta.Credito_Cliente;
			myFiltro_Credito_Fornecedor.CALTARIX_Tipo_Conta = CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta.Credito_Fornecedor;

			myExtrato_Credito_Cliente.CALTARIX_Credito = true;
			myExtrato_Credito_Fornecedor.CALTARIX_Credito = true;

			mySaldos_Credito.CALTARIX_Componente_Filtro = myFiltro_Saldos_Credito;
			mySaldos.CALTARIX_Componente_Filtro = myFiltro_Saldos;
			myPainel.CALTARIX_Componente_Filtro = myFiltro_Painel;
			myCheques.CALTARIX_Componente_Filtro = myFiltro_Cheques;

			// Menu changes are batched between BeginUpdate and EndUpdate.
			caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

			caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Consultas", null, true);
			caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Saldos", mySaldos, true, "", null, null);
			caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Painel", myPainel, true, "", null, null);
			caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Extrato", myExtrato, true, "", null, null);

			// Credit views are added only for unrestricted users, including the restricted default
			// set when the lookup failed.
			if(!this.myCredito_Restrito) {
				caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Crédito", null, true);
				caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Saldos de Crédito", mySaldos_Credito, true, "", null, null);
				caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Extrato de Cliente", myExtrato_Credito_Cliente, true, "", null, null);
				caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Extrato de Fornecedor", myExtrato_Credito_Fornecedor, true, "", null, null);
			}

			caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Cheques", null, true);
			caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Cheques", myCheques, true, "", null, null);

			caltarixMenu_Navegacao.CALTARIX_EndUpdate();

			// Balances is the initial view.
			caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(mySaldos);

			caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
			caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;

			this.ribbonStatusBar.Visible = false;

		}

		#endregion

		#region Eventos

		/// <summary>
		/// Each branch builds the ribbon of the selected view on the shared ribbon page and loads
		/// its filter. Painel skips Carregar and Saldos waits for myForm_Carregado.
		/// </summary>
		private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e) {
			
			if(e.Controle is uscManutencao_Extrato_Bancario_Saldos) {
				
				this.mySaldos.Criar_Ribbon(this.ribbonPage_Principal);
				this.mySaldos.Carregar();
				this.mySaldos.Carregar_Filtro();

				if(this.myForm_Carregado && !this.mySaldos_Carregados) {
					this.mySaldos_Carregados = true;
					this.mySaldos.Atualizar_Grid();
				}
				
			} else if(e.Controle is uscManutencao_Extrato_Bancario_Painel) {
				
				this.myPainel.Criar_Ribbon(this.ribbonPage_Principal);
				this.myPainel.Carregar_Filtro();

				if(!this.myPainel_Carregado) {
					this.myPainel_Carregado = true;
					this.myPainel.Atualizar_Grid();
				}
				
			} else if(e.Controle is uscManutencao_Extrato_Bancario_Extrato) {
				
				// This branch serves all three statement instances, since they share one type; no
				// automatic first fill is done, so their grids fill through filter events or the
				// drill-down handlers.
				uscManutencao_Extrato_Bancario_Extrato objControle = e.Controle as uscManutencao_Extrato_Bancario_Extrato;

				objControle.Criar_Ribbon(this.ribbonPage_Principal);
				objControle.Carregar();
				objControle.Carregar_Filtro();
				
			} else if(e.Controle is uscManutencao_Extrato_Bancario_Credito_Saldos) {
				
				this.mySaldos_Credito.Criar_Ribbon(this.ribbonPage_Principal);
				this.mySaldos_Credito.Carregar();
				this.mySaldos_Credito.Carregar_Filtro();

				if(!this.mySaldos_Credito_Carregados) {
					this.mySaldos_Credito_Carregados = true;
					this.mySaldos_Credito.Atualizar_Grid();
				}

			} else if(e.Controle is uscManutencao_Extrato_Bancario_Cheques) {
				
				this.myCheques.Criar_Ribbon(this.ribbonPage_Principal);
				this.myCheques.Carregar();
				this.myCheques.Carregar_Filtro();

				if(!this.myCheques_Carregados) {
					this.myCheques_Carregados = true;
					this.myCheques.Atualizar_Grid();
				}

			}

		}

		/// <summary>
		/// Tipo_ID 0 opens the bank statement for the account; any other value opens credit
		/// balances, with 1 giving Cliente and anything else Fornecedor, so Tipo_ID 2 selects
		/// Fornecedor.
		/// </summary>
		private void MySaldos_CALTARIX_Abrir_Extrato(object sender, Abrir_Extrato_Saldos_EventArgs e) {
			
			if(e.Tipo_ID == 0) {

				// int.MinValue marks a row without an account, so no navigation happens.
				if(e.Conta_ID == int.MinValue) {
					return;
				}

				// The statement view is selected before the filter is positioned.
				this.caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(this.myExtrato);

				// Only a false result from Posicionar_Conta makes this handler refresh the grid
				// directly.
				if(!this.myFiltro.Posicionar_Conta(e.Conta_ID)) {
					this.myExtrato.Atualizar_Grid();
				}
				
			} else {
				
				// The view is selected first, which may trigger its first fill, and only then is
				// the type filter set.
				this.caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(this.mySaldos_Credito);

				this.myFiltro_Saldos_Credito.Tipo = e.Tipo_ID == 1
					? uscManutencao_Extrato_Bancario_Credito_Saldos_Filtro.eTipo.Cliente
					: uscManutencao_Extrato_Bancario_Credito_Saldos_Filtro.eTipo.Fornecedor;

			}

		}

		/// <summary>
		/// e.Cliente picks the client or supplier statement together with its matching filter, then
		/// navigates as in the bank case.
		/// </summary>
		private void MySaldos_Credito_CALTARIX_Abrir_Extrato(object sender, Abrir_Extrato_Credito_EventArgs e) {
			
			uscManutencao_Extrato_Bancario_Filtro objFiltro = e.Cliente
				? myFiltro_Credito_Cliente
				: myFiltro_Credito_Fornecedor;
			uscManutencao_Extrato_Bancario_Extrato objExtrato = e.Cliente
				? myExtrato_Credito_Cliente
				: myExtrato_Credito_Fornecedor;

			this.caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(objExtrato);

			if(!objFiltro.Posicionar_Conta(e.Conta_ID)) {
				objExtrato.Atualizar_Grid();
			}
			
		}
		
		#endregion

		#region Designer

		private System.ComponentModel.IContainer components;
		private RibbonControl ribbon_Principal;
		private RibbonPage ribbonPage_Principal;
		private RibbonStatusBar ribbonStatusBar;
		private CALTARIXMenu_Navegacao caltarixMenu_Navegacao;

		/// <summary>
		/// Disposes designer components along with the form.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds a ribbon with a single page and a hidden status bar, with the navigation menu
		/// filling the remaining client area.
		/// </summary>
		private void InitializeComponent() {

			this.ribbon_Principal = new RibbonControl();
			this.ribbonPage_Principal = new RibbonPage();
			this.ribbonStatusBar = new RibbonStatusBar();
			this.caltarixMenu_Navegacao = new CALTARIXMenu_Navegacao();
			((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
			this.SuspendLayout();

			this.ribbon_Principal.ExpandCollapseItem.Id = 0;
			this.ribbon_Principal.Items.AddRange(new BarItem[] {
				this.ribbon_Principal.ExpandCollapseItem});
			this.ribbon_Principal.Location = new Point(0, 0);
			this.ribbon_Principal.MaxItemId = 1;
			this.ribbon_Principal.Name = "ribbon_Principal";
			this.ribbon_Principal.Pages.AddRange(new RibbonPage[] {
				this.ribbonPage_Principal});
			this.ribbon_Principal.Size = new Size(1180, 158);
			this.ribbon_Principal.StatusBar = this.ribbonStatusBar;

			this.ribbonPage_Principal.Name = "ribbonPage_Principal";
			this.ribbonPage_Principal.Text = "Principal";

			this.ribbonStatusBar.Location = new Point(0, 736);
			this.ribbonStatusBar.Name = "ribbonStatusBar";
			this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
			this.ribbonStatusBar.Size = new Size(1180, 24);

			this.caltarixMenu_Navegacao.Dock = DockStyle.Fill;
			this.caltarixMenu_Navegacao.Location = new Point(0, 158);
			this.caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
			this.caltarixMenu_Navegacao.Size = new Size(1180, 578);
			this.caltarixMenu_Navegacao.TabIndex = 1;

			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(1180, 760);
			this.Controls.Add(this.caltarixMenu_Navegacao);
			this.Controls.Add(this.ribbonStatusBar);
			this.Controls.Add(this.ribbon_Principal);
			this.Name = "frmManutencao_Extrato_Bancario";
			this.Ribbon = this.ribbon_Principal;
			this.StatusBar = this.ribbonStatusBar;
			this.Text = "Extrato Bancário";
			((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

	}
}

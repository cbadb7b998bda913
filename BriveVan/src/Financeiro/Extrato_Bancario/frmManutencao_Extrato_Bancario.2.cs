/*
 * Builds a ribbon window whose navigation menu switches among pairs of filter and grid user
 * controls for bank balances, a panel, bank statements, credit balances, client and supplier
 * credit statements, and cheques. The constructor wires each filter's events to refresh its grid
 * and reads the user's credit restriction from a stored procedure. It then fills the menu, leaving
 * the credit group out when the user is restricted. Each menu selection rebuilds the shared ribbon
 * page for the chosen control, and most grids refresh only the first time they are shown, tracked
 * by per-view flags. Drill-down events from the two balance grids select a statement view and
 * position its filter on an account.
 */
using System;
using CALTARIX;
using CALTARIX.Winforms;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace BriveVan.Financeiro.Extrato_Bancario
{
    /// <summary>
    /// The form owns every filter and grid instance. The three statement views reuse the same
    /// filter and grid types and differ only in which fields hold them and in the settings given in
    /// Inicializar_Componentes.
    /// </summary>
    public class frmManutencao_Extrato_Bancario : RibbonForm
    {
        #region Ribbon
        private RibbonControl ribbon_Principal;
        private RibbonPage ribbonPage_Principal;
        private RibbonStatusBar ribbonStatusBar;
        #endregion

        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao;

        /// <summary>
        /// Each filter control is paired with the grid declared after it and becomes that grid's
        /// CALTARIX_Componente_Filtro.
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
        /// Same types as myFiltro and myExtrato; Inicializar_Componentes sets the account type and
        /// credit flag that set this pair and the supplier pair apart.
        /// </summary>
        private uscManutencao_Extrato_Bancario_Filtro myFiltro_Credito_Cliente = new uscManutencao_Extrato_Bancario_Filtro();
        private uscManutencao_Extrato_Bancario_Extrato myExtrato_Credito_Cliente = new uscManutencao_Extrato_Bancario_Extrato();

        private uscManutencao_Extrato_Bancario_Filtro myFiltro_Credito_Fornecedor = new uscManutencao_Extrato_Bancario_Filtro();
        private uscManutencao_Extrato_Bancario_Extrato myExtrato_Credito_Fornecedor = new uscManutencao_Extrato_Bancario_Extrato();

        private uscManutencao_Extrato_Bancario_Cheques_Filtro myFiltro_Cheques = new uscManutencao_Extrato_Bancario_Cheques_Filtro();
        private uscManutencao_Extrato_Bancario_Cheques myCheques = new uscManutencao_Extrato_Bancario_Cheques();

        /// <summary>
        /// First-refresh flags: each is set just before its view's first Atualizar_Grid, so later
        /// selections only rebuild the ribbon and reload the filter.
        /// </summary>
        private bool myCheques_Carregados = false;
        private bool mySaldos_Credito_Carregados = false;
        private bool mySaldos_Carregados = false;
        /// <summary>
        /// Set at the end of Load; until then the balances branch of the selection handler skips
        /// its refresh, and Load does it instead.
        /// </summary>
        private bool myForm_Carregado = false;
        private bool myPainel_Carregado = false;
        /// <summary>
        /// Stays false when the restriction query fails, so the credit group is shown in that case.
        /// </summary>
        private bool myCredito_Restrito = false;
        /// <summary>
        /// Error from the restriction query, kept until Load shows it because the constructor does
        /// not throw it.
        /// </summary>
        private Exception myErro_Restricao = null;

        private System.ComponentModel.IContainer components = null;

        public frmManutencao_Extrato_Bancario()
        {
            InitializeComponent();

            // Must run before Inicializar_Componentes, which reads myCredito_Restrito to decide
            // whether the credit group is added.
            myErro_Restricao = Carregar_Restricao_Credito();

            caltarixMenu_Navegacao.CALTARIX_Selecionar += new EventHandler<BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs>(CaltarixMenu_Navegacao_CALTARIX_Selecionar);

            // The three statement pairs get identical wiring; only their filter settings differ.
            Ligar_Filtro(myFiltro, myExtrato);
            Ligar_Filtro(myFiltro_Credito_Cliente, myExtrato_Credito_Cliente);
            Ligar_Filtro(myFiltro_Credito_Fornecedor, myExtrato_Credito_Fornecedor);

            myFiltro_Saldos.CALTARIX_Atualizar_Grid += (s, e) => { mySaldos.Atualizar_Grid(); };
            myFiltro_Saldos.CALTARIX_Filtro_Alterado += (s, e) => { mySaldos.Atualizar_Grid(); };

            mySaldos.CALTARIX_Abrir_Extrato += new EventHandler<Abrir_Extrato_Saldos_EventArgs>(MySaldos_CALTARIX_Abrir_Extrato);

            myFiltro_Painel.CALTARIX_Atualizar_Grid += (s, e) => { myPainel.Atualizar_Grid(); };
            myFiltro_Painel.CALTARIX_Filtro_Alterado += (s, e) => { myPainel.Atualizar_Grid(); };

            // An account change in either the balances or the panel filter refreshes the other
            // view only if that view has had its first load, so a view never opened is not
            // queried.
            myFiltro_Saldos.CALTARIX_Contas_Alteradas += (s, e) => { if (myPainel_Carregado) myPainel.Atualizar_Grid(); };
            myFiltro_Painel.CALTARIX_Contas_Alteradas += (s, e) => { if (mySaldos_Carregados) mySaldos.Atualizar_Grid(); };

            myFiltro_Saldos_Credito.CALTARIX_Atualizar_Grid += (s, e) => { mySaldos_Credito.Atualizar_Grid(); };
            myFiltro_Saldos_Credito.CALTARIX_Filtro_Alterado += (s, e) => { mySaldos_Credito.Atualizar_Grid(); };

            mySaldos_Credito.CALTARIX_Abrir_Extrato += new EventHandler<Abrir_Extrato_Credito_EventArgs>(MySaldos_Credito_CALTARIX_Abrir_Extrato);

            myFiltro_Cheques.CALTARIX_Atualizar_Grid += (s, e) => { myCheques.Atualizar_Grid(); };
            myFiltro_Cheques.CALTARIX_Filtro_Alterado += (s, e) => { myCheques.Atualizar_Grid(); };

            // Runs after all event wiring because it selects mySaldos, which raises the selection
            // handler.
            Inicializar_Componentes();

            this.Load += new EventHandler(frmManutencao_Extrato_Bancario_Load);
        }

        /// <summary>
        /// Gives the grid its filter and refreshes the grid whenever the filter requests a refresh
        /// or its account or nature changes.
        /// </summary>
        private void Ligar_Filtro(uscManutencao_Extrato_Bancario_Filtro objFiltro, uscManutencao_Extrato_Bancario_Extrato objExtrato)
        {
            objExtrato.CALTARIX_Componente_Filtro = objFiltro;

            objFiltro.CALTARIX_Atualizar_Grid += (s, e) => { objExtrato.Atualizar_Grid(); };
            objFiltro.CALTARIX_Conta_Ou_Natureza_Alterada += (s, e) => { objExtrato.Atualizar_Grid(); };
        }

        /// <summary>
        /// Asks whether the logged user is credit-restricted and returns any failure instead of
        /// throwing, so construction completes; a result with no rows also ends in the catch.
        /// Returns null on success.
        /// </summary>
        private Exception Carregar_Restricao_Credito()
        {
            ConexaoSqlClient objCon = null;
            try
            {
                CALTARIX.Stored_Procedure objStored = new CALTARIX.Stored_Procedure("sp_frmManutencao_Extrato_Bancario_Credito_Restrito");
                objStored.Adicionar_Parametro("@cuse_pkey", System.Data.SqlDbType.Char, Util.Logon.Usuario_Logado.ID, false);

                objCon = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objCon.Carregar_Stored_Procedure(objStored);

                // Only the Restrito column of the first row of the first table is read.
                myCredito_Restrito = Convert.ToBoolean(objStored.Retorno_DataSet.Tables[0].Rows[0]["Restrito"]);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // Closes the connection only when it is open; a failure before opening leaves
                // nothing to close.
                if (objCon != null && objCon.Estado_Conexao == System.Data.ConnectionState.Open) objCon.Fechar();
            }
        }

        private void frmManutencao_Extrato_Bancario_Load(object sender, EventArgs e)
        {
            // Shows the error held from the constructor; the rest of Load still runs.
            if (myErro_Restricao != null) Util.Erros.Processar_Erro_Flyout(myErro_Restricao, this);

            // Only the three statement filters get Carregar here; an error in one skips the
            // remaining calls in the try but not the clearing below.
            try
            {
                myFiltro.Carregar();
                myFiltro_Credito_Cliente.Carregar();
                myFiltro_Credito_Fornecedor.Carregar();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro_Flyout(ex, this);
            }

            // Every filter is cleared, including those of views not yet opened.
            myFiltro.Limpar_Filtros();
            myFiltro_Credito_Cliente.Limpar_Filtros();
            myFiltro_Credito_Fornecedor.Limpar_Filtros();
            myFiltro_Saldos_Credito.Limpar_Filtros();
            myFiltro_Saldos.Limpar_Filtros();
            myFiltro_Painel.Limpar_Filtros();
            myFiltro_Cheques.Limpar_Filtros();

            // Construction selected mySaldos while this flag was false, so that refresh was
            // skipped. mySaldos_Carregados is still false here, so Load sets it and runs the first
            // balances refresh once.
            myForm_Carregado = true;
            if (!mySaldos_Carregados)
            {
                mySaldos_Carregados = true;
                mySaldos.Atualizar_Grid();
            }
        }

        private void Inicializar_Componentes()
        {
            // The shared statement types are specialised here: an account type for each credit
            // filter and credit mode for both credit grids.
            myFiltro_Credito_Cliente.CALTARIX_Tipo_Conta = BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta.Credito_Cliente;
            myFiltro_Credito_Fornecedor.CALTARIX_Tipo_Conta = BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit.eTipo_Conta.Credito_Fornecedor;

            myExtrato_Credito_Cliente.CALTARIX_Credito = true;
            myExtrato_Credito_Fornecedor.CALTARIX_Credito = true;

            mySaldos_Credito.CALTARIX_Componente_Filtro = myFiltro_Saldos_Credito;

            mySaldos.CALTARIX_Componente_Filtro = myFiltro_Saldos;
            myPainel.CALTARIX_Componente_Filtro = myFiltro_Painel;
            myCheques.CALTARIX_Componente_Filtro = myFiltro_Cheques;

            // Groups and items are added in display order. With myCredito_Restrito true, the
            // Crédito group and its three items are left out, though their controls are still
            // built and wired.
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Consultas");

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Saldos", mySaldos);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Painel", myPainel);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Extrato", myExtrato);

            if (myCredito_Restrito == false)
            {
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Crédito");

                caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Saldos de Crédito", mySaldos_Credito);
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Extrato de Cliente", myExtrato_Credito_Cliente);
                caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Extrato de Fornecedor", myExtrato_Credito_Fornecedor);
            }

            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Cheques");
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Cheques", myCheques);

            caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            // This selection raises CALTARIX_Selecionar during construction. That is why the
            // balances branch checks myForm_Carregado.
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(mySaldos);

            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;

            ribbonStatusBar.Visible = false;
        }

        /// <summary>
        /// Runs on every menu selection, including the one made during construction and those made
        /// by the drill-down handlers. Each branch rebuilds the shared ribbon page for the chosen
        /// control before loading it.
        /// </summary>
        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            if (e.Controle is uscManutencao_Extrato_Bancario_Saldos)
            {
                mySaldos.Criar_Ribbon(ribbonPage_Principal);
                mySaldos.Carregar();
                mySaldos.Carregar_Filtro();

                if (myForm_Carregado && !mySaldos_Carregados)
                {
                    mySaldos_Carregados = true;
                    mySaldos.Atualizar_Grid();
                }
            }
            else if (e.Controle is uscManutencao_Extrato_Bancario_Painel)
            {
                // The panel branch calls no Carregar, only Carregar_Filtro, before its one-time
                // refresh.
                myPainel.Criar_Ribbon(ribbonPage_Principal);
                myPainel.Carregar_Filtro();

                if (!myPainel_Carregado)
                {
                    myPainel_Carregado = true;
                    myPainel.Atualizar_Grid();
                }
            }
            else if (e.Controle is uscManutencao_Extrato_Bancario_Extrato objExtrato)
            {
                // The pattern variable is needed because three statement instances share this
                // type. There is no first-time refresh here; the grid refreshes through its filter
                // events or the drill-down handlers.
                objExtrato.Criar_Ribbon(ribbonPage_Principal);
                objExtrato.Carregar();
                objExtrato.Carregar_Filtro();
            }
            else if (e.Controle is uscManutencao_Extrato_Bancario_Credito_Saldos)
            {
                mySaldos_Credito.Criar_Ribbon(ribbonPage_Principal);
                mySaldos_Credito.Carregar();
                mySaldos_Credito.Carregar_Filtro();

                if (!mySaldos_Credito_Carregados)
                {
                    mySaldos_Credito_Carregados = true;
                    mySaldos_Credito.Atualizar_Grid();
                }
            }
            else if (e.Controle is uscManutencao_Extrato_Bancario_Cheques)
            {
                myCheques.Criar_Ribbon(ribbonPage_Principal);
                myCheques.Carregar();
                myCheques.Carregar_Filtro();

                if (!myCheques_Carregados)
                {
                    myCheques_Carregados = true;
                    myCheques.Atualizar_Grid();
                }
            }
        }

        /// <summary>
        /// Handles a drill-down from the balances grid. Caixas opens the bank statement for the
        /// account; any other type switches to credit balances, with Clientes mapped to Clientes
        /// and every other value to Fornecedores.
        /// </summary>
        private void MySaldos_CALTARIX_Abrir_Extrato(object sender, Abrir_Extrato_Saldos_EventArgs e)
        {
            if (e.Tipo_ID == (int)BriveVan.Objetos.Financeiro.Extrato_Bancario.enum_Tipo_SaldoExtrato.Caixas)
            {
                // int.MinValue marks no account, so nothing is opened.
                if (e.Conta_ID == int.MinValue) return;
                // Selecting first makes the selection handler run Carregar and Carregar_Filtro
                // before the filter is positioned.
                caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myExtrato);
                // A false result from Posicionar_Conta leads to an explicit refresh; on true, no
                // refresh is called here.
                if (!myFiltro.Posicionar_Conta(e.Conta_ID)) myExtrato.Atualizar_Grid();
            }
            else
            {
                // The view is selected before Tipo is assigned, so on a first selection the
                // one-time refresh in the selection handler runs before Tipo changes.
                caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(mySaldos_Credito);
                myFiltro_Saldos_Credito.Tipo = (e.Tipo_ID == (int)BriveVan.Objetos.Financeiro.Extrato_Bancario.enum_Tipo_SaldoExtrato.Clientes)
                    ? uscManutencao_Extrato_Bancario_Credito_Saldos_Filtro.eTipo.Clientes
                    : uscManutencao_Extrato_Bancario_Credito_Saldos_Filtro.eTipo.Fornecedores;
            }
        }

        private void MySaldos_Credito_CALTARIX_Abrir_Extrato(object sender, Abrir_Extrato_Credito_EventArgs e)
        {
            // e.Cliente picks the client pair and false picks the supplier pair. The steps then
            // match the bank statement drill-down: select the view, then position the account.
            uscManutencao_Extrato_Bancario_Filtro objFiltro = e.Cliente ? myFiltro_Credito_Cliente : myFiltro_Credito_Fornecedor;
            uscManutencao_Extrato_Bancario_Extrato objExtrato = e.Cliente ? myExtrato_Credito_Cliente : myExtrato_Credito_Fornecedor;

            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(objExtrato);
            if (!objFiltro.Posicionar_Conta(e.Conta_ID)) objExtrato.Atualizar_Grid();
        }

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the user controls held in fields are
            // not disposed by this method.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The sizes fit together: the ribbon takes 158 pixels and the status bar sits at 736 with
        /// height 24. The navigation menu therefore fills 736 − 158 = 578 pixels, and the client
        /// height is 736 + 24 = 760, even though the status bar is hidden later.
        /// </summary>
        private void InitializeComponent()
        {
            ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            caltarixMenu_Navegacao = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            ((System.ComponentModel.ISupportInitialize)ribbon_Principal).BeginInit();
            SuspendLayout();
            // 
            // ribbon_Principal
            // 
            ribbon_Principal.ExpandCollapseItem.Id = 0;
            ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbon_Principal.ExpandCollapseItem });
            ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            ribbon_Principal.MaxItemId = 1;
            ribbon_Principal.Name = "ribbon_Principal";
            ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] { ribbonPage_Principal });
            ribbon_Principal.Size = new System.Drawing.Size(1180, 158);
            ribbon_Principal.StatusBar = ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            ribbonPage_Principal.Name = "ribbonPage_Principal";
            ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            ribbonStatusBar.Location = new System.Drawing.Point(0, 736);
            ribbonStatusBar.Name = "ribbonStatusBar";
            ribbonStatusBar.Ribbon = ribbon_Principal;
            ribbonStatusBar.Size = new System.Drawing.Size(1180, 24);
            // 
            // caltarixMenu_Navegacao
            // 
            caltarixMenu_Navegacao.Dock = System.Windows.Forms.DockStyle.Fill;
            caltarixMenu_Navegacao.Location = new System.Drawing.Point(0, 158);
            caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            caltarixMenu_Navegacao.Size = new System.Drawing.Size(1180, 578);
            caltarixMenu_Navegacao.TabIndex = 1;
            // 
            // frmManutencao_Extrato_Bancario
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1180, 760);
            Controls.Add(caltarixMenu_Navegacao);
            Controls.Add(ribbonStatusBar);
            Controls.Add(ribbon_Principal);
            Name = "frmManutencao_Extrato_Bancario";
            Ribbon = ribbon_Principal;
            StatusBar = ribbonStatusBar;
            Text = "Extrato Bancário";
            ((System.ComponentModel.ISupportInitialize)ribbon_Principal).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}

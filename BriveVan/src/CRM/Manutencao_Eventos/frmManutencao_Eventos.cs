/*
 * Shows a filter panel above a navigation menu that hosts one listing control, and refreshes that
 * listing from the database. Whenever the filter or the listing raises its refresh event,
 * Atualizar_Grid runs a stored procedure, passing a date range that may be empty, and passes the
 * first result table to the listing. Selecting the listing in the menu makes it build its ribbon
 * on the form's main page and load itself. The event handlers are attached in the constructor
 * before the menu is filled and an item is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

using CALTARIX;

using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.CRM.Manutencao_Eventos
{
    public class frmManutencao_Eventos : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region Atributos e Componentes

        private RibbonControl ribbon_Principal;
        private RibbonPage ribbonPage_Principal;
        private RibbonStatusBar ribbonStatusBar;

        private CALTARIXMenu_Navegacao caltarixMenu_Navegacao;

        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtros;

        /// <summary>
        /// Both controls are created when the field is initialised, so they already exist when the
        /// constructor attaches to their events and Inicializar_Componentes adds them to the
        /// layout.
        /// </summary>
        private uscManutencao_Eventos_Filtro myFiltros = new uscManutencao_Eventos_Filtro();
        private uscManutencao_Eventos_Sintetico myListagem = new uscManutencao_Eventos_Sintetico();

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Construtor

        public frmManutencao_Eventos()
        {
            InitializeComponent();

            // Subscribing before Inicializar_Componentes means a selection event raised while the
            // menu is filled and its item selected reaches the handler.
            this.caltarixMenu_Navegacao.CALTARIX_Selecionar +=
                this.CaltarixMenu_Navegacao_CALTARIX_Selecionar;

            // The filter and the listing both send refresh requests to the same Atualizar_Grid, so
            // either one reloads the grid with the current filter values.
            this.myFiltros.CALTARIX_Atualizar_Grid +=
                (s, e) => this.Atualizar_Grid();

            this.myListagem.CALTARIX_Atualizar_Grid +=
                (s, e) => this.Atualizar_Grid();

            this.Inicializar_Componentes();
        }

        #endregion

        #region Inicialização UI

        private void Inicializar_Componentes()
        {
            this.myFiltros.Dock = DockStyle.Fill;

            this.xtraUserControl_Filtros.Controls.Add(
                this.myFiltros);


            // The group and item are added between begin and end update calls, and the item is
            // selected only after the update ends.
            this.caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo(
                "Opções",
                null,
                true);

            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item(
                "Listagem",
                this.myListagem,
                true,
                "",
                null,
                null);

            this.caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            this.caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(
                this.myListagem);

            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;

            this.ribbonStatusBar.Visible = false;
        }

        #endregion

        #region Eventos UI

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(
            object sender,
            CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Only the listing control is handled; its ribbon is created on the main ribbon page
            // before it loads, and any other selected control is ignored.
            if (e.Controle is uscManutencao_Eventos_Sintetico)
            {
                ((uscManutencao_Eventos_Sintetico)e.Controle)
                    .Criar_Ribbon(this.ribbonPage_Principal);

                ((uscManutencao_Eventos_Sintetico)e.Controle)
                    .Carregar();
            }
        }

        #endregion

        #region Dados

        private void Atualizar_Grid()
        {
            ConexaoSqlClient mySQL = null;

            try
            {
                // The selected control is put in its working state, and DoEvents lets the UI show
                // that before the query blocks the thread.
                this.caltarixMenu_Navegacao
                    .CALTARIX_UserControl_Selecionado
                    .CALTARIX_Trabalho_Iniciar();

                Application.DoEvents();

                mySQL = new ConexaoSqlClient(
                    Util.Logon.String_Conexao);

                Stored_Procedure mySP =
                    new Stored_Procedure(
                        "sp_frmManutencao_Eventos_Atualizar_Grid");

                // The date parameters are always sent: with a filled date they carry Data_Inicial
                // and Data_Final, otherwise both are DBNull, so the procedure receives a null
                // range.
                if (this.myFiltros.Data_Preenchida)
                {
                    mySP.Adicionar_Parametro(
                        "@Data_Inicial",
                        SqlDbType.DateTime,
                        this.myFiltros.Data_Inicial,
                        false);

                    mySP.Adicionar_Parametro(
                        "@Data_Final",
                        SqlDbType.DateTime,
                        this.myFiltros.Data_Final,
                        false);
                }
                else
                {
                    mySP.Adicionar_Parametro(
                        "@Data_Inicial",
                        SqlDbType.DateTime,
                        DBNull.Value,
                        false);

                    mySP.Adicionar_Parametro(
                        "@Data_Final",
                        SqlDbType.DateTime,
                        DBNull.Value,
                        false);
                }

                mySQL.Carregar_Stored_Procedure(mySP);

                // The result table is passed on only while the listing is the selected control;
                // otherwise the query still runs but its data is not shown.
                if (this.caltarixMenu_Navegacao
                        .CALTARIX_UserControl_Selecionado
                    is uscManutencao_Eventos_Sintetico)
                {
                    this.myListagem.Atualizar_Grid(
                        mySP.Retorno_DataSet.Tables[0]);
                }

                // Both the success path and the catch block end the working state, so the control
                // does not stay busy after an error.
                this.caltarixMenu_Navegacao
                    .CALTARIX_UserControl_Selecionado
                    .CALTARIX_Trabalho_Descansar();
            }
            catch (Exception ex)
            {
                this.caltarixMenu_Navegacao
                    .CALTARIX_UserControl_Selecionado
                    .CALTARIX_Trabalho_Descansar();

                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                // The connection is closed only if it exists and is still open, which covers a
                // failure in the constructor before mySQL was assigned.
                if (mySQL != null &&
                    mySQL.Estado_Conexao ==
                    ConnectionState.Open)
                {
                    mySQL.Fechar();
                }
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Only the designer's components container is disposed here; the controls go through the
        /// base form's disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region InitializeComponent

        private void InitializeComponent()
        {
            this.ribbon_Principal =
                new DevExpress.XtraBars.Ribbon.RibbonControl();

            this.ribbonPage_Principal =
                new DevExpress.XtraBars.Ribbon.RibbonPage();

            this.ribbonStatusBar =
                new DevExpress.XtraBars.Ribbon.RibbonStatusBar();

            this.caltarixMenu_Navegacao =
                new BriveVan.Componentes.CALTARIXMenu_Navegacao();

            this.xtraUserControl_Filtros =
                new DevExpress.XtraEditors.XtraUserControl();

            ((System.ComponentModel.ISupportInitialize)
                (this.ribbon_Principal)).BeginInit();

            this.SuspendLayout();

            //
            // ribbon_Principal
            //
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;

            this.ribbon_Principal.Items.AddRange(
                new DevExpress.XtraBars.BarItem[]
                {
                    this.ribbon_Principal.ExpandCollapseItem,
                    this.ribbon_Principal.SearchEditItem
                });

            this.ribbon_Principal.Location =
                new System.Drawing.Point(0, 0);

            this.ribbon_Principal.MaxItemId = 1;

            this.ribbon_Principal.Name =
                "ribbon_Principal";

            this.ribbon_Principal.Pages.AddRange(
                new DevExpress.XtraBars.Ribbon.RibbonPage[]
                {
                    this.ribbonPage_Principal
                });

            this.ribbon_Principal.Size =
                new System.Drawing.Size(1012, 158);

            this.ribbon_Principal.StatusBar =
                this.ribbonStatusBar;

            //
            // ribbonPage_Principal
            //
            this.ribbonPage_Principal.Name =
                "ribbonPage_Principal";

            this.ribbonPage_Principal.Text =
                "Principal";

            //
            // ribbonStatusBar
            //
            this.ribbonStatusBar.Location =
                new System.Drawing.Point(0, 576);

            this.ribbonStatusBar.Name =
                "ribbonStatusBar";

            this.ribbonStatusBar.Ribbon =
                this.ribbon_Principal;

            this.ribbonStatusBar.Size =
                new System.Drawing.Size(1012, 24);

            //
            // caltarixMenu_Navegacao
            //
            this.caltarixMenu_Navegacao.Dock =
                System.Windows.Forms.DockStyle.Fill;

            this.caltarixMenu_Navegacao.Location =
                new System.Drawing.Point(0, 260);

            this.caltarixMenu_Navegacao.Name =
                "caltarixMenu_Navegacao";

            this.caltarixMenu_Navegacao.Size =
                new System.Drawing.Size(1012, 316);

            this.caltarixMenu_Navegacao.TabIndex = 7;

            //
            // xtraUserControl_Filtros
            //
            this.xtraUserControl_Filtros.Dock =
                System.Windows.Forms.DockStyle.Top;

            this.xtraUserControl_Filtros.Location =
                new System.Drawing.Point(0, 158);

            this.xtraUserControl_Filtros.Name =
                "xtraUserControl_Filtros";

            this.xtraUserControl_Filtros.Size =
                new System.Drawing.Size(1012, 102);

            this.xtraUserControl_Filtros.TabIndex = 13;

            //
            // frmManutencao_Eventos
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;

            this.ClientSize =
                new System.Drawing.Size(1012, 600);

            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.xtraUserControl_Filtros);
            this.Controls.Add(this.ribbon_Principal);

            this.Name =
                "frmManutencao_Eventos";

            this.Ribbon =
                this.ribbon_Principal;

            this.StatusBar =
                this.ribbonStatusBar;

            this.Text =
                "Cental de Eventos";

            ((System.ComponentModel.ISupportInitialize)
                (this.ribbon_Principal)).EndInit();

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

using System.ComponentModel;
using BriveVan.Componentes;
using BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Eventos;
using BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Contratos;
using BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Lancamentos;
using BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Faturas;
using BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Pedagios;
using BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Parametros;

namespace BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos
{
    public class frmCALTARIX_Administracao_Contratos : DevExpress.XtraBars.Ribbon.RibbonForm
    {private IContainer components = null;

        // Ribbon
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;

        // Menu
        private CALTARIXMenu_Navegacao caltarixMenu_Navegacao;

        // Controles
        private uscCALTARIX_Eventos_Cobranca myEventos = new uscCALTARIX_Eventos_Cobranca();
        private uscCALTARIX_Contratos myContratos = new uscCALTARIX_Contratos();
        private uscCALTARIX_Contratos_Analitico myAnalitico = new uscCALTARIX_Contratos_Analitico();
        private uscCALTARIX_Lancamentos myLancamentos = new uscCALTARIX_Lancamentos();
        private uscCALTARIX_Faturas myFaturas = new uscCALTARIX_Faturas();
        private uscCALTARIX_Pedagios myPedagios = new uscCALTARIX_Pedagios();
        private uscCALTARIX_Fechamento_Parametros myParametros = new uscCALTARIX_Fechamento_Parametros();

        public frmCALTARIX_Administracao_Contratos()
        {InitializeComponent();

            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Apos_Renderizar += CaltarixMenu_Navegacao_CALTARIX_Selecionar_Apos_Renderizar;

            Inicializar_Componentes();

            Shown += (s, e) =>
            {caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myContratos);
            };
        }

        private void Inicializar_Componentes()
        {caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

            // Grupo: Contratos
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Contratos");caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Contratos", myContratos);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Analítico de Eventos", myAnalitico);

            // Grupo: Fechamento
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Fechamento");caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Lançamentos", myLancamentos);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Faturas", myFaturas);

            // Grupo: Cadastros
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Cadastros");caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Eventos", myEventos);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Praças de Pedágio", myPedagios);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Parâmetros do Fechamento", myParametros);

            caltarixMenu_Navegacao.CALTARIX_EndUpdate();
            ribbonStatusBar.Visible = false;
        }

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {if (e.Controle is uscCALTARIX_Eventos_Cobranca)
               ((uscCALTARIX_Eventos_Cobranca)e.Controle).Criar_Ribbon(ribbonPage_Principal);
            else if (e.Controle is uscCALTARIX_Contratos)
               ((uscCALTARIX_Contratos)e.Controle).Criar_Ribbon(ribbonPage_Principal);
            else if (e.Controle is uscCALTARIX_Contratos_Analitico)
               ((uscCALTARIX_Contratos_Analitico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
            else if (e.Controle is uscCALTARIX_Lancamentos)
               ((uscCALTARIX_Lancamentos)e.Controle).Criar_Ribbon(ribbonPage_Principal);
            else if (e.Controle is uscCALTARIX_Faturas)
               ((uscCALTARIX_Faturas)e.Controle).Criar_Ribbon(ribbonPage_Principal);
            else if (e.Controle is uscCALTARIX_Pedagios)
               ((uscCALTARIX_Pedagios)e.Controle).Criar_Ribbon(ribbonPage_Principal);
            else if (e.Controle is uscCALTARIX_Fechamento_Parametros)
               ((uscCALTARIX_Fechamento_Parametros)e.Controle).Criar_Ribbon(ribbonPage_Principal);
        }
        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar_Apos_Renderizar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {if (e.Controle is uscCALTARIX_Eventos_Cobranca)
               ((uscCALTARIX_Eventos_Cobranca)e.Controle).Carregar();
            else if (e.Controle is uscCALTARIX_Contratos)
               ((uscCALTARIX_Contratos)e.Controle).Carregar();
            else if (e.Controle is uscCALTARIX_Contratos_Analitico)
               ((uscCALTARIX_Contratos_Analitico)e.Controle).Carregar();
            else if (e.Controle is uscCALTARIX_Lancamentos)
               ((uscCALTARIX_Lancamentos)e.Controle).Carregar();
            else if (e.Controle is uscCALTARIX_Faturas)
               ((uscCALTARIX_Faturas)e.Controle).Carregar();
            else if (e.Controle is uscCALTARIX_Pedagios)
               ((uscCALTARIX_Pedagios)e.Controle).Carregar();
            else if (e.Controle is uscCALTARIX_Fechamento_Parametros)
               ((uscCALTARIX_Fechamento_Parametros)e.Controle).Carregar();
        }

        #region Código gerado pelo Designer

        protected override void Dispose(bool disposing)
        {if (disposing && (components != null))
            {components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();this.caltarixMenu_Navegacao = new BriveVan.Componentes.CALTARIXMenu_Navegacao();

            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            this.SuspendLayout();// 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 1;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new System.Drawing.Size(1250, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;//
            // ribbonPage_Principal
            //
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";// 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 626);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1250, 24);// 
            // caltarixMenu_Navegacao
            // 
            this.caltarixMenu_Navegacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao.Location = new System.Drawing.Point(0, 158);
            this.caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            this.caltarixMenu_Navegacao.Size = new System.Drawing.Size(1250, 468);
            this.caltarixMenu_Navegacao.TabIndex = 7;// 
            // frmCALTARIX_Administracao_Contratos
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1250, 650);
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmCALTARIX_Administracao_Contratos";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Administração de Contratos";

            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

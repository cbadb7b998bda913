/*
 * Shows one business document across tab pages, building the general tab's control up front and
 * each other tab's control only when that tab is first shown. Carregar builds and loads the shared
 * business object, fills the creation and update details, loads the general control, resets the
 * set of loaded tabs and then loads the currently selected tab. Carregar_Aba sends a tab page to
 * its loader; each loader creates its control once, docks it into the tab's panel and passes it
 * the same business object. Tab changes do nothing until Carregar has loaded that object.
 */
using CALTARIX;
using System.Collections.Generic;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;
using BriveVan.Objetos;
using CALTARIXLib;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System;
using System.Windows.Forms;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public partial class frmNota_Fiscal_Propria : XtraForm
    {
        /// <summary>
        /// Shared by every tab control; null until Carregar runs, and replaced by a new instance on
        /// each call to Carregar.
        /// </summary>
        private BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria myNota_Fiscal_Propria;
        /// <summary>
        /// The only tab control created with the form; the others stay null until their tab is
        /// first loaded.
        /// </summary>
        private uscNota_Fiscal_Propria_Geral myUscNota_Fiscal_Propria_Geral = new uscNota_Fiscal_Propria_Geral();
        private uscNota_Fiscal_Propria_Impostos myUscNota_Fiscal_Propria_Impostos;
        private uscNota_Fiscal_Propria_Itens myUscNota_Fiscal_Propria_Itens;
        private uscNota_Fiscal_Propria_Cobranca myUscNota_Fiscal_Propria_Cobranca;
        private uscNota_Fiscal_Propria_Transporte myUscNota_Fiscal_Propria_Transporte;
        private uscNota_Fiscal_Propria_Observacoes myUscNota_Fiscal_Propria_Observacoes;
        private uscNota_Fiscal_Propria_Outros myUscNota_Fiscal_Propria_Outros;
        private uscNota_Fiscal_Propria_NFe myUscNota_Fiscal_Propria_NFe;
        private uscNota_Fiscal_Propria_Anexos myUscNota_Fiscal_Propria_Anexos;

        // Controle de abas já renderizadas
        private HashSet<object> myAbas_Carregadas = new HashSet<object>();

        /// <summary>
        /// Read only by the close handler: true closes with DialogResult.OK, false with Cancel.
        /// </summary>
        private bool myAlterou = false;

        /// <summary>
        /// InitializeComponent must run first, because Inicializar_Componentes adds the general
        /// control into panelControl_Geral, which the designer code creates.
        /// </summary>
        public frmNota_Fiscal_Propria()
        {
            InitializeComponent();
            Inicializar_Componentes();

            simpleButton_Fechar.Click += (s, e) =>
            {
                if (myAlterou)
                    DialogResult = DialogResult.OK;
                else
                    DialogResult = DialogResult.Cancel;

                // DialogResult is set before Close, so a caller using ShowDialog receives OK or
                // Cancel.
                Close();
            };

            // Pages selected before Carregar succeeds are ignored by the guard in Carregar_Aba, so
            // this handler can be attached before any data exists.
            tabbedControlGroup1.SelectedPageChanged += (s, e) => Carregar_Aba(e.Page);
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao(true);

            myUscNota_Fiscal_Propria_Geral.Dock = DockStyle.Fill;
            panelControl_Geral.Controls.Add(myUscNota_Fiscal_Propria_Geral);
        }

        /// <summary>
        /// On a load error it reports the error and returns false, leaving the form unfilled. On
        /// success it returns true after the header fields, the general tab and the selected tab
        /// are loaded. A later call clears the loaded set, so each other tab reloads from the new
        /// data when it is next selected.
        /// </summary>
        public bool Carregar(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            myNota_Fiscal_Propria = new BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria(objNota_Fiscal_Propria);
            Exception Erro = myNota_Fiscal_Propria.Carregar();

            if (Erro != null)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(Erro);
                return false;
            }

            // Área de criação / atualização (sistema)
            caltarixSessaoDetalhe_Criacao.CALTARIX_Data = myNota_Fiscal_Propria.Cabecalho.Nota_Fiscal.Data_Criacao;
            // The creator and the last-alteration user are each wrapped in a new clsSessao before
            // display.
            caltarixSessaoDetalhe_Criacao.CALTARIX_Sessao = new clsSessao(myNota_Fiscal_Propria.Cabecalho.Nota_Fiscal.Usuario_Criacao);

            caltarixSessaoDetalhe_Atualizacao.CALTARIX_Data = myNota_Fiscal_Propria.Cabecalho.Nota_Fiscal.Data_Atualizacao;
            caltarixSessaoDetalhe_Atualizacao.CALTARIX_Sessao = new clsSessao(myNota_Fiscal_Propria.Cabecalho.Nota_Fiscal.Usuario_Alteracao);

            // Aba 0 sempre carregada (Geral é a 1ª página)
            myUscNota_Fiscal_Propria_Geral.Carregar(myNota_Fiscal_Propria);
            // The general page is marked loaded here because Carregar_Aba has no branch for it. If
            // it is the selected page, the following Carregar_Aba call returns at the Contains
            // check.
            myAbas_Carregadas.Clear();
            myAbas_Carregadas.Add(layoutControlGroup1);

            // Renderizar apenas a aba atualmente selecionada de forma síncrona na inicialização
            Carregar_Aba(tabbedControlGroup1.SelectedTabPage);

            return true;
        }

        private void Carregar_Aba(object objPagina)
        {
            // Both guards together mean no tab loads before a successful Carregar, and each page
            // loads at most once until Carregar clears the set.
            if (myNota_Fiscal_Propria == null || !myNota_Fiscal_Propria.Carregado) return;
            if (objPagina == null || myAbas_Carregadas.Contains(objPagina)) return;

            try
            {
                // Pages are matched by reference against the designer's groups. A page with no
                // branch still falls through and is added to the set.
                if (objPagina == layoutControlGroup_Impostos) Carregar_Aba_Impostos();
                else if (objPagina == layoutControlGroup_Itens) Carregar_Aba_Itens();
                else if (objPagina == layoutControlGroup_Cobranca) Carregar_Aba_Cobranca();
                else if (objPagina == layoutControlGroup_Transporte) Carregar_Aba_Transporte();
                else if (objPagina == layoutControlGroup_Observacoes) Carregar_Aba_Observacoes();
                else if (objPagina == layoutControlGroup_Outros) Carregar_Aba_Outros();
                else if (objPagina == layoutControlGroup_NFe) Carregar_Aba_NFe();
                else if (objPagina == layoutControlGroup2) Carregar_Aba_Anexos();

                // Added only when the loader returns without throwing, so a tab that failed is
                // tried again the next time it is selected.
                myAbas_Carregadas.Add(objPagina);
            }
            catch (Exception ex)
            {
                // Errors are reported here rather than rethrown, so they do not escape the
                // SelectedPageChanged handler.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
        }

        private void Carregar_Aba_Impostos()
        {
            // Created, docked and added to its panel only on first use. After Carregar runs again,
            // the same control is only reloaded with the new business object.
            if (myUscNota_Fiscal_Propria_Impostos == null)
            {
                myUscNota_Fiscal_Propria_Impostos = new uscNota_Fiscal_Propria_Impostos();
                myUscNota_Fiscal_Propria_Impostos.Dock = DockStyle.Fill;
                panelControl_Impostos.Controls.Add(myUscNota_Fiscal_Propria_Impostos);
            }
            myUscNota_Fiscal_Propria_Impostos.Carregar(myNota_Fiscal_Propria);
        }

        /// <summary>
        /// Same create-once-then-load steps as the taxes tab, for the items panel.
        /// </summary>
        private void Carregar_Aba_Itens()
        {
            if (myUscNota_Fiscal_Propria_Itens == null)
            {
                myUscNota_Fiscal_Propria_Itens = new uscNota_Fiscal_Propria_Itens();
                myUscNota_Fiscal_Propria_Itens.Dock = DockStyle.Fill;
                panelControl_Itens.Controls.Add(myUscNota_Fiscal_Propria_Itens);
            }
            myUscNota_Fiscal_Propria_Itens.Carregar(myNota_Fiscal_Propria);
        }

        private void Carregar_Aba_Cobranca()
        {
            if (myUscNota_Fiscal_Propria_Cobranca == null)
            {
                myUscNota_Fiscal_Propria_Cobranca = new uscNota_Fiscal_Propria_Cobranca();
                myUscNota_Fiscal_Propria_Cobranca.Dock = DockStyle.Fill;
                panelControl_Cobranca.Controls.Add(myUscNota_Fiscal_Propria_Cobranca);
            }
            myUscNota_Fiscal_Propria_Cobranca.Carregar(myNota_Fiscal_Propria);
        }
        
        /// <summary>
        /// Same pattern for the transport panel; each loader touches only its own field and panel.
        /// </summary>
        private void Carregar_Aba_Transporte()
        {
            if (myUscNota_Fiscal_Propria_Transporte == null)
            {
                myUscNota_Fiscal_Propria_Transporte = new uscNota_Fiscal_Propria_Transporte();
                myUscNota_Fiscal_Propria_Transporte.Dock = DockStyle.Fill;
                panelControl_Transporte.Controls.Add(myUscNota_Fiscal_Propria_Transporte);
            }
            myUscNota_Fiscal_Propria_Transporte.Carregar(myNota_Fiscal_Propria);
        }

        private void Carregar_Aba_Observacoes()
        {
            if (myUscNota_Fiscal_Propria_Observacoes == null)
            {
                myUscNota_Fiscal_Propria_Observacoes = new uscNota_Fiscal_Propria_Observacoes();
                myUscNota_Fiscal_Propria_Observacoes.Dock = DockStyle.Fill;
                panelControl_Observacoes.Controls.Add(myUscNota_Fiscal_Propria_Observacoes);
            }
            myUscNota_Fiscal_Propria_Observacoes.Carregar(myNota_Fiscal_Propria);
        }

        private void Carregar_Aba_Outros()
        {
            if (myUscNota_Fiscal_Propria_Outros == null)
            {
                myUscNota_Fiscal_Propria_Outros = new uscNota_Fiscal_Propria_Outros();
                myUscNota_Fiscal_Propria_Outros.Dock = DockStyle.Fill;
                panelControl_Outros.Controls.Add(myUscNota_Fiscal_Propria_Outros);
            }
            myUscNota_Fiscal_Propria_Outros.Carregar(myNota_Fiscal_Propria);
        }

        /// <summary>
        /// Same pattern for the electronic-invoice panel.
        /// </summary>
        private void Carregar_Aba_NFe()
        {
            if (myUscNota_Fiscal_Propria_NFe == null)
            {
                myUscNota_Fiscal_Propria_NFe = new uscNota_Fiscal_Propria_NFe();
                myUscNota_Fiscal_Propria_NFe.Dock = DockStyle.Fill;
                panelControl_NFe.Controls.Add(myUscNota_Fiscal_Propria_NFe);
            }
            myUscNota_Fiscal_Propria_NFe.Carregar(myNota_Fiscal_Propria);
        }

        /// <summary>
        /// Same create-once step as the other loaders, but this control also needs a database
        /// connection to load.
        /// </summary>
        private void Carregar_Aba_Anexos()
        {
            if (myUscNota_Fiscal_Propria_Anexos == null)
            {
                myUscNota_Fiscal_Propria_Anexos = new uscNota_Fiscal_Propria_Anexos();
                myUscNota_Fiscal_Propria_Anexos.Dock = DockStyle.Fill;
                panelControl_Anexos.Controls.Add(myUscNota_Fiscal_Propria_Anexos);
            }

            // The connection is built from the logon connection string for this load alone and
            // handed to the control.
            var cLocal = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                myUscNota_Fiscal_Propria_Anexos.Carregar(cLocal, myNota_Fiscal_Propria);
            }
            finally
            {
                // Runs whether or not Carregar throws, and closes the connection only if it was
                // left open. Any exception still goes on to the catch in Carregar_Aba.
                if (cLocal.Estado_Conexao == System.Data.ConnectionState.Open) cLocal.Fechar();
            }
        }
    }
}

/*
 * Hosts a tabbed editor for one nota fiscal record, built around a single business object that
 * every tab control shares. Callers construct the form and then call Carregar, which wraps the
 * record, loads it, and fills the creation and update history and the Geral tab. It then loads
 * whichever tab is selected. Every other tab is created and loaded only when it is first selected,
 * and myAbas_Carregadas records which tabs hold current data. Salvar copies edits from the Geral
 * tab and from each current tab into the shared record, saves through the business object and
 * closes with OK. Some tab controls raise events that reload the whole note, and the form then
 * returns OK when closed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

using CALTARIX;
using BriveVan;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;
using BriveVan.Objetos;
using static BriveVan.Util;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria {
    //----------------------------------------------------------------------
    //  Formulario de Nota Fiscal Propria
    //----------------------------------------------------------------------
    public partial class frmNota_Fiscal_Propria : XtraForm {

        /// <summary>
        /// Business wrapper, replaced on every Carregar call. Until a load succeeds it is null or
        /// not Carregado, and Carregar_Aba and Abrir_Volumes return early.
        /// </summary>
        private Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria     myNota_Fiscal_Propria;
        /// <summary>
        /// The tab controls stay null until their tab is first selected after a load. They are
        /// created once and reused on later reloads, which is why Salvar checks for null before
        /// reading one.
        /// </summary>
        private uscNota_Fiscal_Propria_Impostos                          myUscNota_Fiscal_Propria_Impostos;
        private uscNota_Fiscal_Propria_Itens                             myUscNota_Fiscal_Propria_Itens;
        private uscNota_Fiscal_Propria_Cobranca                          myUscNota_Fiscal_Propria_Cobranca;
        private uscNota_Fiscal_Propria_Transporte                        myUscNota_Fiscal_Propria_Transporte;
        private uscNota_Fiscal_Propria_Observacoes                       myUscNota_Fiscal_Propria_Observacoes;
        private uscNota_Fiscal_Propria_Outros                            myUscNota_Fiscal_Propria_Outros;
        /// <summary>
        /// Created up front because the constructor docks it, and every Carregar call loads it no
        /// matter which tab is selected.
        /// </summary>
        private uscNota_Fiscal_Propria_Geral                             myUscNota_Fiscal_Propria_Geral = new uscNota_Fiscal_Propria_Geral();
        private uscNota_Fiscal_Propria_NFe                               myUscNota_Fiscal_Propria_NFe;
        private uscNota_Fiscal_Propria_Anexos                            myUscNota_Fiscal_Propria_Anexos;

        // Abas ja carregadas, para nao recarregar a cada troca de aba
        private HashSet<object>                                          myAbas_Carregadas   = new HashSet<object>();
        /// <summary>
        /// Copied from the business object's Permite_Editar on each load. It enables Salvar and,
        /// negated, becomes the Bloquear flag passed to every tab.
        /// </summary>
        private bool                                                     myPermite_Editar    = false;
        /// <summary>
        /// Becomes true after a successful save or after any reload that a tab event triggers. The
        /// Fechar handler turns it into DialogResult.OK so the caller knows data was written.
        /// </summary>
        private bool                                                     myAlterou           = false;
        /// <summary>
        /// Defaults to true and is changed only by the two-argument Carregar. Reloads go through
        /// the one-argument overload, so the caller's choice carries over to every later reload.
        /// </summary>
        private bool                                                     myPermitir_Editar_Chamador = true;
        //----------------------------------------------------------------------
        // Construtor do formulario
        // Inicializa os componentes visuais e referencia os eventos
        //----------------------------------------------------------------------
        public frmNota_Fiscal_Propria () {
            // Inicia os componentes
            InitializeComponent();

            // Inicializa os componentes do formulario
            Inicializar_Componentes();

            // Inicializa os eventos
            this.simpleButton_Fechar.Click += (s, e) => {
                // Close reports OK when something was saved during the session, even if the user
                // ends with Fechar instead of Salvar.
                if ( myAlterou ) {
                    this.DialogResult = DialogResult.OK;
                } else {
                    this.DialogResult = DialogResult.Cancel;
                } // if
                this.Close();
            }; // this.simpleButton_Fechar.Click
            
            // Carregar_Aba skips pages already in myAbas_Carregadas. Going back to a tab therefore
            // does not call that tab's Carregar again.
            this.tabbedControlGroup1.SelectedPageChanged += (s, e) => {
                Carregar_Aba(e.Page);
            }; // this.tabbedControlGroup1.SelectedPageChanged

            // Evento de salvar
            this.simpleButton_Salvar.Click += (s, e) => {
                Salvar();
            }; // this.simpleButton_Salvar.Click

            // Botao "Volumes"
            this.simpleButton3.Enabled = true;
            // The designer leaves this button disabled and it is enabled here. Carregar then sets
            // it again from Somente_Consulta, and Abrir_Volumes does nothing before a successful
            // load.
            this.simpleButton3.Click += (s, e) => {
                Abrir_Volumes();
            }; // this.simpleButton3.Click
        } // frmNota_Fiscal_Propria
        //----------------------------------------------------------------------
        // Inicializa os componentes do formulario
        //----------------------------------------------------------------------
        private void Inicializar_Componentes () {
            // Deixa o formulario em tamanho para ser visualizado
            this.CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao( true );

            // Aba Geral
            myUscNota_Fiscal_Propria_Geral.Dock = DockStyle.Fill;
            // The Geral control sits in its panel for the whole life of the form. Only its data is
            // refreshed on each Carregar.
            this.panelControl_Geral.Controls.Add( myUscNota_Fiscal_Propria_Geral );

            // Recarrega a nota quando a aba geral for alterada
            myUscNota_Fiscal_Propria_Geral.Nota_Alterada += ( s, e ) => Recarregar_Apos_Gravacao();
        } // Inicializar_Componentes
        //----------------------------------------------------------------------
        // Carrega a nota, indicando se o chamador permite a edicao
        //----------------------------------------------------------------------
        public bool Carregar ( clsNota_Fiscal_Propria pNota_Fiscal_Propria, bool pPermitir_Editar ) {
            // Stored before delegating, because the one-argument overload reads it to set
            // Somente_Consulta on the new wrapper.
            myPermitir_Editar_Chamador = pPermitir_Editar;
            return Carregar( pNota_Fiscal_Propria );
        } // Carregar
        //----------------------------------------------------------------------
        // Carrega a nota
        //----------------------------------------------------------------------
        public bool Carregar ( clsNota_Fiscal_Propria pNota_Fiscal_Propria ) {
            // A new wrapper is built each time, but existing tab controls keep their old data.
            // They receive the new object only when Carregar_Aba reloads them.
            myNota_Fiscal_Propria = new Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria( pNota_Fiscal_Propria );
            myNota_Fiscal_Propria.Somente_Consulta = !myPermitir_Editar_Chamador;

            // Chamada a rotina para carregar
            Exception oErro = myNota_Fiscal_Propria.Carregar();
            // The field already points to the new wrapper at this point. On failure the method
            // returns false and leaves the labels, buttons and loaded-tab set as they were.
            if ( oErro != null ) {
                Trabalho.Descansar();
                Erros.Processar_Erro( oErro );
                return false;
            } // if

            // Carrega as sessoes de detalhes (historico de criacao e atualizacao)
            caltarixSessaoDetalhe_Criacao.CALTARIX_Data = myNota_Fiscal_Propria.Cabecalho.Nota_Fiscal.Data_Criacao;
            // The history controls get a session object built from the stored user for creation
            // and for the last update, each with its own date.
            caltarixSessaoDetalhe_Criacao.CALTARIX_Sessao = new clsSessao( myNota_Fiscal_Propria.Cabecalho.Nota_Fiscal.Usuario_Criacao );

            caltarixSessaoDetalhe_Atualizacao.CALTARIX_Data = myNota_Fiscal_Propria.Cabecalho.Nota_Fiscal.Data_Atualizacao;
            caltarixSessaoDetalhe_Atualizacao.CALTARIX_Sessao = new clsSessao( myNota_Fiscal_Propria.Cabecalho.Nota_Fiscal.Usuario_Alteracao );

            // The save button follows Permite_Editar, but Volumes follows only Somente_Consulta.
            // Volumes can therefore stay enabled when editing is not allowed.
            myPermite_Editar = myNota_Fiscal_Propria.Permite_Editar;
            this.simpleButton_Salvar.Enabled = myPermite_Editar;
            this.simpleButton3.Enabled = !myNota_Fiscal_Propria.Somente_Consulta;

            // Carrega a aba Geral
            myUscNota_Fiscal_Propria_Geral.Carregar( myNota_Fiscal_Propria );
            // Bloquear receives the negated flag, so passing true locks the tab.
            myUscNota_Fiscal_Propria_Geral.Bloquear( !myPermite_Editar );

            // Reinicia as abas carregadas
            myAbas_Carregadas.Clear();
            // After a reload only Geral holds current data, so the set is cleared and only Geral
            // is added back. For example, a reload from the Itens tab leaves {Geral}; the call
            // below adds Itens, and Cobranca reloads when next selected.
            myAbas_Carregadas.Add( this.layoutControlGroup1 );

            // Carrega a aba que esta selecionada no momento
            Carregar_Aba( this.tabbedControlGroup1.SelectedTabPage );

            // True means the note loaded. Individual tab failures are reported inside Carregar_Aba
            // and do not change this result.
            return true;
        } // Carregar
        //----------------------------------------------------------------------
        // Abre o formulario de volumes em modo modal
        //----------------------------------------------------------------------
        private void Abrir_Volumes () {
            // Ignored until a note has loaded, even though the button is enabled in the
            // constructor.
            if ( myNota_Fiscal_Propria == null || !myNota_Fiscal_Propria.Carregado )  return;

            // The volumes form gets the underlying record, not the wrapper, and is disposed once
            // its modal dialog closes.
            using ( frmNota_Fiscal_Propria_Volumes oForm = new frmNota_Fiscal_Propria_Volumes() ) {
                oForm.Nota_Fiscal_Propria = myNota_Fiscal_Propria.Cabecalho.Nota_Fiscal;
                oForm.Carregar();
                oForm.ShowDialog( this );
            } // using
        } // Abrir_Volumes
        //----------------------------------------------------------------------
        // Grava os dados da nota na camada de negocio
        //----------------------------------------------------------------------
        private void Salvar () {
            // Validacoes de permissao
            _Util.Seguranca.clsRestricoes oRestricoes = new _Util.Seguranca.clsRestricoes();
            // Save needs this generic access permission. If Validar returns false the method stops
            // with nothing written, and any message is left to Validar.
            oRestricoes.Adicionar( _Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_NFP_ALTERAR_NOTA" );
            if ( !oRestricoes.Validar( string.Empty, string.Empty, this.GetType().FullName + ".Salvar()", "" ) )  return;

            // Solicita confirmacao antes de gravar
            if ( Mensagem.Exibir_Pergunta_Sim_Nao( "Confirma alteração da Nota Fiscal?" ) == DialogResult.No )  return;

            // Recupera o objeto para atualizar com dados da nota em uso
            // Como o objeto tem um ponteiro para a nota em uso, a cada alteração nele, a nota em uso também sofre alteração
            clsNota_Fiscal_Propria oNota_Fiscal_Propria = myNota_Fiscal_Propria.Cabecalho.Nota_Fiscal;

            // Coleta as alteracoes de cada aba para o objeto compartilhado
            myUscNota_Fiscal_Propria_Geral.Atualizar_Objeto( oNota_Fiscal_Propria );
            // A tab is read only if it was created and is in the set. A tab created before a
            // reload but not selected since is skipped, so its old control values never reach the
            // record.
            if ( myUscNota_Fiscal_Propria_Observacoes != null && myAbas_Carregadas.Contains( this.layoutControlGroup_Observacoes ) ) {
                myUscNota_Fiscal_Propria_Observacoes.Atualizar_Objeto( oNota_Fiscal_Propria );
            } // if
            if ( myUscNota_Fiscal_Propria_Transporte != null && myAbas_Carregadas.Contains( this.layoutControlGroup_Transporte ) ) {
                myUscNota_Fiscal_Propria_Transporte.Atualizar_Objeto( oNota_Fiscal_Propria );
            } // if
            if ( myUscNota_Fiscal_Propria_Outros != null && myAbas_Carregadas.Contains( this.layoutControlGroup_Outros ) ) {
                myUscNota_Fiscal_Propria_Outros.Atualizar_Objeto( oNota_Fiscal_Propria );
            } // if
            if ( myUscNota_Fiscal_Propria_Cobranca != null && myAbas_Carregadas.Contains( this.layoutControlGroup_Cobranca ) ) {
                myUscNota_Fiscal_Propria_Cobranca.Atualizar_Objeto( oNota_Fiscal_Propria );
            } // if
            if ( myUscNota_Fiscal_Propria_NFe != null && myAbas_Carregadas.Contains( this.layoutControlGroup_NFe ) ) {
                myUscNota_Fiscal_Propria_NFe.Atualizar_Objeto( oNota_Fiscal_Propria );
            } // if
            if ( myUscNota_Fiscal_Propria_Impostos != null && myAbas_Carregadas.Contains( this.layoutControlGroup_Impostos ) ) {
                myUscNota_Fiscal_Propria_Impostos.Atualizar_Objeto( oNota_Fiscal_Propria );
            } // if
            if ( myUscNota_Fiscal_Propria_Itens != null && myAbas_Carregadas.Contains( this.layoutControlGroup_Itens ) ) {
                myUscNota_Fiscal_Propria_Itens.Atualizar_Objeto( oNota_Fiscal_Propria );
            } // if

            // Iniciar is paired with the Descansar call below, which runs whether the save
            // succeeds or fails.
            Trabalho.Iniciar( true );

            // Chamada a rotina para salvar
            Exception oErro = myNota_Fiscal_Propria.Salvar();

            // Finaliza o carregamento
            Trabalho.Descansar();

            // Exibe o erro, caso tenha ocorrido
            if ( oErro != null ) {
                // The form stays open and myAlterou is unchanged. The record object already holds
                // the edits gathered above, so a retry writes them again.
                Erros.Processar_Erro( oErro );
                return;
            } // if

            // Set before closing in case a caller reads it. The DialogResult below is OK either
            // way.
            myAlterou = true;
            this.CALTARIX_Exibir_Toast( "Dados alterados com sucesso!", 2 );

            // Fecha o form
            this.DialogResult = DialogResult.OK;
            // The toast is requested before the form closes, and DialogResult OK reports the save
            // to the caller.
            this.Close();
        } // Salvar
        //----------------------------------------------------------------------
        // Carrega os dados da aba selecionada (lazy)
        //----------------------------------------------------------------------
        private void Carregar_Aba ( object pPagina ) {
            // Until a load succeeds, tab changes are ignored and not recorded. Carregar later
            // loads whichever page is selected by then.
            if ( myNota_Fiscal_Propria == null || !myNota_Fiscal_Propria.Carregado )  return;
            // A page already in the set is skipped, which is what makes loading lazy. Geral is
            // always in the set, so the chain below never handles it.
            if ( pPagina == null || myAbas_Carregadas.Contains( pPagina ) )  return;

            // If a loader throws, the Add below is skipped. The page stays marked as not loaded
            // and the next selection tries again.
            try {
                // Impostos
                if ( pPagina == this.layoutControlGroup_Impostos ) {
                    Carregar_Aba_Impostos();

                // Itens
                } else if ( pPagina == this.layoutControlGroup_Itens ) {
                    Carregar_Aba_Itens();

                // Cobranca
                } else if ( pPagina == this.layoutControlGroup_Cobranca ) {
                    Carregar_Aba_Cobranca();

                // Transporte e Observacoes
                } else if ( pPagina == this.layoutControlGroup_Transporte ) {
                    Carregar_Aba_Transporte();
                } else if ( pPagina == this.layoutControlGroup_Observacoes ) {
                    Carregar_Aba_Observacoes();

                // Informacoes Suplementares
                } else if ( pPagina == this.layoutControlGroup_Outros ) {
                    Carregar_Aba_Outros();

                // Nota Fiscal Eletronica
                } else if ( pPagina == this.layoutControlGroup_NFe ) {
                    Carregar_Aba_NFe();

                // Anexos
                } else if ( pPagina == this.layoutControlGroup2 ) {
                    // In the designer, layoutControlGroup2 is the Anexos tab page, which hosts
                    // panelControl_Anexos.
                    Carregar_Aba_Anexos();
                } // if

                // Reached only when the loader did not throw. From then on the page is skipped
                // until the next Carregar clears the set.
                myAbas_Carregadas.Add( pPagina );

            } catch ( Exception oErroCarregar ) {
                // Mirrors the error path in Carregar: Descansar is called and the error is
                // reported, and the form stays usable.
                Trabalho.Descansar();
                Erros.Processar_Erro( oErroCarregar );
            } // try
        } // Carregar_Aba
        //----------------------------------------------------------------------
        // Carrega a aba de impostos e habilita o recalculo
        //----------------------------------------------------------------------
        private void Carregar_Aba_Impostos () {
            // Instancia a aba
            if ( myUscNota_Fiscal_Propria_Impostos == null ) {
                // Creating the control and attaching its handler inside the null check means the
                // handler is attached only once, however many reloads later reuse the control.
                myUscNota_Fiscal_Propria_Impostos = new uscNota_Fiscal_Propria_Impostos();
                myUscNota_Fiscal_Propria_Impostos.Dock = DockStyle.Fill;
                // A recalculation reloads the whole note so the other tabs do not show stale
                // totals.
                myUscNota_Fiscal_Propria_Impostos.Recalculou += ( s, e ) => Recarregar_Apos_Gravacao();
                this.panelControl_Impostos.Controls.Add( myUscNota_Fiscal_Propria_Impostos );
            } // if

            myUscNota_Fiscal_Propria_Impostos.Carregar( myNota_Fiscal_Propria );
            myUscNota_Fiscal_Propria_Impostos.Bloquear( !myPermite_Editar );
            // Recalculation needs both a status that allows it and an editable load, and it
            // ignores myPermite_Editar. A note opened as view-only can never recalculate, whatever
            // its status.
            myUscNota_Fiscal_Propria_Impostos.Habilitar_Recalcular( this.Permite_Recalcular() && !myNota_Fiscal_Propria.Somente_Consulta );
        } // Carregar_Aba_Impostos
        //----------------------------------------------------------------------
        // True quando a situacao da nota permite recalcular os impostos
        //----------------------------------------------------------------------
        private bool Permite_Recalcular () {
            clsNota_Fiscal_Propria.eNota_Propria_Situacao oSituacao = myNota_Fiscal_Propria.Cabecalho.Nota_Fiscal.Situacao;
            // Only a note still being typed allows recalculation: its status code (fiou_stat) is
            // Aguardando_Impressao until it is printed. Every other status disables it.
            return oSituacao == clsNota_Fiscal_Propria.eNota_Propria_Situacao.Aguardando_Impressao;
        } // Permite_Recalcular
        //----------------------------------------------------------------------
        // Recarrega a nota apos alguma alteracao local ja gravada no banco
        //----------------------------------------------------------------------
        private void Recarregar_Apos_Gravacao () {
            // Set before the reload, so it stays true even if the reload fails. The current record
            // instance is passed back in, and the caller's edit flag still applies.
            myAlterou = true;
            Carregar( myNota_Fiscal_Propria.Cabecalho.Nota_Fiscal );
        } // Recarregar_Apos_Gravacao
        //----------------------------------------------------------------------
        // Carrega a aba de itens
        //----------------------------------------------------------------------
        private void Carregar_Aba_Itens () {
            // Instancia a aba
            if ( myUscNota_Fiscal_Propria_Itens == null ) {
                // The handler is attached once here, so each item change saved by the tab reloads
                // the note and marks every other tab stale.
                myUscNota_Fiscal_Propria_Itens = new uscNota_Fiscal_Propria_Itens();
                myUscNota_Fiscal_Propria_Itens.Dock = DockStyle.Fill;
                myUscNota_Fiscal_Propria_Itens.Item_Alterado += ( s, e ) => Recarregar_Apos_Gravacao();
                this.panelControl_Itens.Controls.Add( myUscNota_Fiscal_Propria_Itens );
            } // if

            myUscNota_Fiscal_Propria_Itens.Carregar( myNota_Fiscal_Propria );
            myUscNota_Fiscal_Propria_Itens.Bloquear( !myPermite_Editar );
        } // Carregar_Aba_Itens
        //----------------------------------------------------------------------
        // Carrega a aba de cobranca
        //----------------------------------------------------------------------
        private void Carregar_Aba_Cobranca () {
            // Instancia a aba
            if ( myUscNota_Fiscal_Propria_Cobranca == null ) {
                // Changes reported by the billing tab reload the whole note, just as item changes
                // do.
                myUscNota_Fiscal_Propria_Cobranca = new uscNota_Fiscal_Propria_Cobranca();
                myUscNota_Fiscal_Propria_Cobranca.Dock = DockStyle.Fill;
                myUscNota_Fiscal_Propria_Cobranca.Nota_Alterada += ( s, e ) => Recarregar_Apos_Gravacao();
                this.panelControl_Cobranca.Controls.Add( myUscNota_Fiscal_Propria_Cobranca );
            } // if

            myUscNota_Fiscal_Propria_Cobranca.Carregar( myNota_Fiscal_Propria );
            myUscNota_Fiscal_Propria_Cobranca.Bloquear( !myPermite_Editar );
        } // Carregar_Aba_Cobranca
        //----------------------------------------------------------------------
        // Carrega a aba de transporte
        //----------------------------------------------------------------------
        private void Carregar_Aba_Transporte () {
            // Instancia a aba
            if ( myUscNota_Fiscal_Propria_Transporte == null ) {
                // This tab raises no reload event. Its edits reach the record only through
                // Atualizar_Objeto in Salvar.
                myUscNota_Fiscal_Propria_Transporte = new uscNota_Fiscal_Propria_Transporte();
                myUscNota_Fiscal_Propria_Transporte.Dock = DockStyle.Fill;
                this.panelControl_Transporte.Controls.Add( myUscNota_Fiscal_Propria_Transporte );
            } // if

            myUscNota_Fiscal_Propria_Transporte.Carregar( myNota_Fiscal_Propria );
            myUscNota_Fiscal_Propria_Transporte.Bloquear( !myPermite_Editar );
        } // Carregar_Aba_Transporte
        //----------------------------------------------------------------------
        // Carrega a aba de observacoes
        //----------------------------------------------------------------------
        private void Carregar_Aba_Observacoes () {
            // Instancia a aba
            if ( myUscNota_Fiscal_Propria_Observacoes == null ) {
                // Observacoes, like Transporte, only gives edits back when Salvar runs.
                myUscNota_Fiscal_Propria_Observacoes = new uscNota_Fiscal_Propria_Observacoes();
                myUscNota_Fiscal_Propria_Observacoes.Dock = DockStyle.Fill;
                this.panelControl_Observacoes.Controls.Add( myUscNota_Fiscal_Propria_Observacoes );
            } // if

            myUscNota_Fiscal_Propria_Observacoes.Carregar( myNota_Fiscal_Propria );
            myUscNota_Fiscal_Propria_Observacoes.Bloquear( !myPermite_Editar );
        } // Carregar_Aba_Observacoes
        //----------------------------------------------------------------------
        // Carrega a aba de informacoes suplementares (Outros)
        //----------------------------------------------------------------------
        private void Carregar_Aba_Outros () {
            // Instancia a aba
            if ( myUscNota_Fiscal_Propria_Outros == null ) {
                // Changes reported by this tab also go through Recarregar_Apos_Gravacao.
                myUscNota_Fiscal_Propria_Outros = new uscNota_Fiscal_Propria_Outros();
                myUscNota_Fiscal_Propria_Outros.Dock = DockStyle.Fill;
                myUscNota_Fiscal_Propria_Outros.Nota_Alterada += ( s, e ) => Recarregar_Apos_Gravacao();
                this.panelControl_Outros.Controls.Add( myUscNota_Fiscal_Propria_Outros );
            } // if

            myUscNota_Fiscal_Propria_Outros.Carregar( myNota_Fiscal_Propria );
            myUscNota_Fiscal_Propria_Outros.Bloquear( !myPermite_Editar );
        } // Carregar_Aba_Outros
        //----------------------------------------------------------------------
        // Carrega a aba de Nota Fiscal Eletronica
        //----------------------------------------------------------------------
        private void Carregar_Aba_NFe () {
            // Instancia a aba
            if ( myUscNota_Fiscal_Propria_NFe == null ) {
                // Changes reported by the NFe tab also reload the note and mark the form as
                // changed.
                myUscNota_Fiscal_Propria_NFe = new uscNota_Fiscal_Propria_NFe();
                myUscNota_Fiscal_Propria_NFe.Dock = DockStyle.Fill;
                myUscNota_Fiscal_Propria_NFe.Nota_Alterada += ( s, e ) => Recarregar_Apos_Gravacao();
                this.panelControl_NFe.Controls.Add( myUscNota_Fiscal_Propria_NFe );
            } // if

            myUscNota_Fiscal_Propria_NFe.Carregar( myNota_Fiscal_Propria );
            myUscNota_Fiscal_Propria_NFe.Bloquear( !myPermite_Editar );
        } // Carregar_Aba_NFe
        //----------------------------------------------------------------------
        // Carrega a aba de anexos
        //----------------------------------------------------------------------
        private void Carregar_Aba_Anexos () {
            // Instancia a aba
            if ( myUscNota_Fiscal_Propria_Anexos == null ) {
                // Anexos gets no Bloquear call and no reload handler. It is also not read by
                // Salvar.
                myUscNota_Fiscal_Propria_Anexos = new uscNota_Fiscal_Propria_Anexos();
                myUscNota_Fiscal_Propria_Anexos.Dock = DockStyle.Fill;
                this.panelControl_Anexos.Controls.Add( myUscNota_Fiscal_Propria_Anexos );
            } // if

            // Usa uma conexao dedicada para os anexos
            ConexaoSqlClient oConexao_Anexos = new ConexaoSqlClient( Logon.String_Conexao );
            // A new connection is built from Logon.String_Conexao on each load of this tab, and
            // the business object is not given it.
            try {
                myUscNota_Fiscal_Propria_Anexos.Carregar( oConexao_Anexos, myNota_Fiscal_Propria );
            } finally {
                // The connection is closed only if it ended up open, whether Carregar returned or
                // threw. An exception still reaches the catch in Carregar_Aba.
                if ( oConexao_Anexos.Estado_Conexao == ConnectionState.Open ) {
                    oConexao_Anexos.Fechar();
                } // if
            } // try
        } // Carregar_Aba_Anexos
    } // frmNota_Fiscal_Propria
} // BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria

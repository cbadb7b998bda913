/*
 * Builds a ribbon window whose header editors and tabs are all created in code, and shares one
 * clsProjeto instance, myProjeto, among every tab. Inicializar fills the lookups once, either on
 * Load or at the start of Carregar, so a caller may call Carregar before showing the form.
 * Carregar reloads the project by its key, copies it into the header and the general tab, then
 * hands that same instance to every tab through Carregar_Paginas. Salvar works the other way
 * round: it copies the header and the general tab back into myProjeto and saves it. Only for a
 * project that had no key does it then load the tabs.
 */
using System;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using CALTARIX;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;

namespace BriveVan.Projetos.Manutencao_Projetos
{
    /// <summary>
    /// Written from its callers (uscManutencao_Projetos_Sintetico "Novo" / "Detalhes" / "Duplicar", Consultas'
    /// uscGR_Vendas_CRM_Projetos): the window of one project (clsProjeto). Its header holds the name, status and dates;
    /// its tabs are the project's existing panels: general data (uscProjeto_Geral, whose print language relabels the
    /// schedule), schedule (uscProjeto_Cronograma), Gantt (uscProjeto_Cronograma_Gantt), opportunity products, attachments
    /// and dictionary. A new project opens empty; Carregar(project) loads one by its key. "Salvar" writes the project
    /// (clsProjeto.Salvar), then its participants and the Gantt's changes in one transaction; the tabs that work on a saved
    /// project open once it has a key.
    /// </summary>
    public class frmProjeto : RibbonForm
    {
        private RibbonControl ribbon_Principal = new RibbonControl { Name = "ribbon_Principal" };
        private RibbonPage ribbonPage_Principal = new RibbonPage("Projeto") { Name = "ribbonPage_Principal" };
        private TextEdit textEdit_Nome = new TextEdit { Name = "textEdit_Nome", Dock = DockStyle.Top };
        private ComboBoxEdit comboBoxEdit_Status = new ComboBoxEdit { Name = "comboBoxEdit_Status", Dock = DockStyle.Top };
        private DateEdit dateEdit_Inicio = new DateEdit { Name = "dateEdit_Inicio", Dock = DockStyle.Top };
        private DateEdit dateEdit_Aprovacao = new DateEdit { Name = "dateEdit_Aprovacao", Dock = DockStyle.Top };
        private DateEdit dateEdit_Conclusao = new DateEdit { Name = "dateEdit_Conclusao", Dock = DockStyle.Top };
        private XtraTabControl xtraTabControl_Projeto = new XtraTabControl { Name = "xtraTabControl_Projeto", Dock = DockStyle.Fill };
        private uscProjeto_Geral myGeral = new uscProjeto_Geral { Dock = DockStyle.Fill };
        private uscProjeto_Cronograma myCronograma = new uscProjeto_Cronograma { Dock = DockStyle.Fill };
        private uscProjeto_Cronograma_Gantt myGantt = new uscProjeto_Cronograma_Gantt { Dock = DockStyle.Fill };
        private uscProjeto_Oportunidade_Produtos myProdutos = new uscProjeto_Oportunidade_Produtos { Dock = DockStyle.Fill };
        private uscProjeto_Anexos myAnexos = new uscProjeto_Anexos { Dock = DockStyle.Fill };
        private uscProjeto_Dicionario myDicionario = new uscProjeto_Dicionario { Dock = DockStyle.Fill };
        /// <summary>
        /// These are the four pages that need a saved key. Habilitar_Paginas toggles PageEnabled on
        /// exactly these, so Geral and Dicionário are always enabled.
        /// </summary>
        private XtraTabPage[] myPaginas_Projeto_Salvo;
        /// <summary>
        /// This is null until Carregar runs or the first Salvar creates it. Every tab receives this
        /// same instance.
        /// </summary>
        private clsProjeto myProjeto;
        /// <summary>
        /// Both Load and Carregar call Inicializar, and this flag makes the lookups load only once.
        /// </summary>
        private bool myInicializado = false;

        public frmProjeto()
        {
            Name = "frmProjeto";
            Text = "Projeto";
            ClientSize = new System.Drawing.Size(1100, 700);
            Ribbon = ribbon_Principal;
            ribbon_Principal.Pages.Add(ribbonPage_Principal);

            RibbonPageGroup objGrupo_Principal = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(ribbonPage_Principal, "Principal", "ribbonPageGroup_Principal");
            BarButtonItem objBotao_Salvar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao(objGrupo_Principal, "Salvar", "barButtonItem_Salvar",
                CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Salvar, CALTARIX.Winforms.Util.eIcones_ImageIndex_16_32.Salvar);
            objBotao_Salvar.ItemClick += (s, e) => Salvar();
            RibbonPageGroup objGrupo_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(ribbonPage_Principal, "Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) => Close();

            // These four pages are added first and Geral is then inserted at index 0. The tab
            // order is therefore Geral, Cronograma, Gantt, Produtos da Oportunidade, Anexos,
            // Dicionário.
            myPaginas_Projeto_Salvo = new[] { Adicionar_Pagina("Cronograma", myCronograma), Adicionar_Pagina("Gantt", myGantt),
                Adicionar_Pagina("Produtos da Oportunidade", myProdutos), Adicionar_Pagina("Anexos", myAnexos) };
            xtraTabControl_Projeto.TabPages.Insert(0, new XtraTabPage { Text = "Geral", Name = "xtraTabPage_Geral" });
            xtraTabControl_Projeto.TabPages[0].Controls.Add(myGeral);
            // Dicionário is kept out of myPaginas_Projeto_Salvo, so it stays usable on a project
            // that has no key yet.
            Adicionar_Pagina("Dicionário", myDicionario);
            // myProjeto is still null here, so this disables the four saved-project pages from the
            // start.
            Habilitar_Paginas();

            // The tab control is added before the header controls, so it is docked last and fills
            // whatever space the ribbon and the header leave.
            Controls.Add(xtraTabControl_Projeto);
            // Docked to the top, the last added stands first (under the ribbon).
            Controls.AddRange(new Control[] {
                dateEdit_Conclusao, new LabelControl { Text = "Conclusão", Dock = DockStyle.Top },
                dateEdit_Aprovacao, new LabelControl { Text = "Aprovação", Dock = DockStyle.Top },
                dateEdit_Inicio, new LabelControl { Text = "Início", Dock = DockStyle.Top },
                comboBoxEdit_Status, new LabelControl { Text = "Status", Dock = DockStyle.Top },
                textEdit_Nome, new LabelControl { Text = "Assunto", Dock = DockStyle.Top } });
            // The ribbon is added last, so it is docked first and sits above the header.
            Controls.Add(ribbon_Principal);

            // When the general tab's print language changes, the schedule's labels follow, using
            // the culture string the event passes.
            myGeral.CALTARIX_Cultura_Alterada += (s, sCultura) => myCronograma.Ajustar_Rotulos(sCultura);
            // The lookups load on first show. The bool that Inicializar returns is ignored here.
            Load += (s, e) => Inicializar();
        }

        private XtraTabPage Adicionar_Pagina(string sTitulo, Control objControle)
        {
            // TabPages.Add(string) creates and appends the page. It is returned so the constructor
            // can collect the saved-project pages.
            XtraTabPage objPagina = xtraTabControl_Projeto.TabPages.Add(sTitulo);
            objPagina.Controls.Add(objControle);
            return objPagina;
        }

        /// <summary>The tabs that work on a saved project open once it has a key.</summary>
        private void Habilitar_Paginas()
        {
            // A project counts as saved only when it exists and has a non-blank ID. A null project
            // or a blank ID disables the pages.
            bool bSalvo = myProjeto != null && !string.IsNullOrWhiteSpace(myProjeto.ID);
            foreach (XtraTabPage objPagina in myPaginas_Projeto_Salvo) objPagina.PageEnabled = bSalvo;
        }

        /// <summary>Fills the lookups of the header and of the general tab (once, before a project is shown).</summary>
        private bool Inicializar()
        {
            // After a successful first run this returns true at once. If loading failed,
            // myInicializado stays false and the next call tries again.
            if (myInicializado) return true;
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                comboBoxEdit_Status.CALTARIX_Carregar_Status_Projeto(objConexao, true, "<NÃO DEFINIDO>");
                // Index 0 is the entry that Salvar maps to a null status, so a new project starts
                // with no status.
                comboBoxEdit_Status.SelectedIndex = 0;
                myGeral.Inicializar(objConexao);
                myInicializado = true;
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Only an open connection is closed. One that never opened is left as it is.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open) objConexao.Fechar();
            }
            return myInicializado;
        }

        /// <summary>Loads the project of the given key and shows it in the header and tabs.</summary>
        public void Carregar(clsProjeto objProjeto)
        {
            // If the lookups could not be loaded, nothing is loaded and the form keeps its current
            // contents.
            if (!Inicializar()) return;
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // A fresh instance keyed by the caller's ID replaces myProjeto. Only the ID of the
                // caller's object is used, and every other value comes from Carregar.
                myProjeto = new clsProjeto(Util.Sessao.Sessao_Atual, objConexao) { ID = objProjeto.ID };
                myProjeto.Carregar();

                Text = "Projeto " + myProjeto.ID + " - " + myProjeto.Nome;
                textEdit_Nome.Text = myProjeto.Nome;
                // A project with no status shows index 0, which matches the way Salvar maps index
                // 0 back to null.
                if (myProjeto.Status_Projeto != null) comboBoxEdit_Status.CALTARIX_Posicionar_Item(myProjeto.Status_Projeto.ID);
                else comboBoxEdit_Status.SelectedIndex = 0;
                Mostrar_Data(dateEdit_Inicio, myProjeto.Data_Inicio);
                Mostrar_Data(dateEdit_Aprovacao, myProjeto.Data_Aprovacao);
                Mostrar_Data(dateEdit_Conclusao, myProjeto.Data_Conclusao);
                // The general tab receives the same instance. Its values are the ones Salvar later
                // copies back into the project.
                myGeral.Carregar(objConexao, myProjeto);

                // Passes the reloaded instance to every tab and enables the saved-project pages.
                Carregar_Paginas();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
        }

        private static void Mostrar_Data(DateEdit objData, DateTime dData)
        {
            // DateTime.MinValue stands for no date and shows as an empty editor. Ler_Data maps an
            // empty editor back to MinValue, so an unset date makes the round trip unchanged.
            if (dData == DateTime.MinValue) objData.EditValue = null; else objData.DateTime = dData;
        }

        private static DateTime Ler_Data(DateEdit objData)
        {
            return objData.EditValue == null ? DateTime.MinValue : objData.DateTime;
        }

        private void Carregar_Paginas()
        {
            myCronograma.Projeto = myProjeto;
            myCronograma.Nome_Projeto = myProjeto.Nome;
            // With no customer, the schedule receives a null name instead of raising an exception.
            myCronograma.Nome_Cliente = myProjeto.Cliente?.Razao_Social;
            myCronograma.Carregar();
            myGantt.Projeto = myProjeto;
            myGantt.Carregar();
            myProdutos.Projeto = myProjeto;
            myProdutos.Carregar();
            // Anexos takes the project as an argument, whereas the other tabs take it through a
            // Projeto property set before their Carregar.
            myAnexos.Carregar(myProjeto);
            myDicionario.Projeto = myProjeto;
            myDicionario.Carregar();
            // Now that the tabs hold a project, the saved-project pages are enabled when it has a
            // key.
            Habilitar_Paginas();
        }

        private void Salvar()
        {
            // A blank or whitespace-only name stops the save before any connection opens. A valid
            // name is stored trimmed.
            if (string.IsNullOrWhiteSpace(textEdit_Nome.Text))
            {
                Util.Mensagem.Exibir_Aviso("Informe o assunto do projeto.");
                return;
            }
            // The Gantt checks its own data first. When it refuses, nothing is written and this
            // method shows no message of its own.
            if (!myGantt.Validar()) return;

            ConexaoSqlClient objConexao = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // This is decided before anything is written. Only a project that had no key gets
                // its tabs loaded at the end.
                bool bNovo = myProjeto == null || string.IsNullOrWhiteSpace(myProjeto.ID);
                // An existing project reuses the instance Carregar created, along with the
                // connection it was given there. Only a new project is built on the connection
                // opened here.
                if (myProjeto == null) myProjeto = new clsProjeto(Util.Sessao.Sessao_Atual, objConexao);

                myProjeto.Nome = textEdit_Nome.Text.Trim();
                // Index 0, the undefined entry, or no selection gives null. Otherwise a status
                // carrying only the chosen item's key is built.
                myProjeto.Status_Projeto = comboBoxEdit_Status.SelectedIndex > 0
                    ? new clsStatus_Projeto(Util.Sessao.Sessao_Atual) { ID = comboBoxEdit_Status.CALTARIX_Pegar_Item().Chave } : null;
                myProjeto.Data_Inicio = Ler_Data(dateEdit_Inicio);
                myProjeto.Data_Aprovacao = Ler_Data(dateEdit_Aprovacao);
                myProjeto.Data_Conclusao = Ler_Data(dateEdit_Conclusao);
                myProjeto.Tipo_Projeto = myGeral.Tipo_Projeto;
                myProjeto.Cultura = myGeral.Cultura;
                myProjeto.Responsavel = myGeral.Responsavel;
                myProjeto.Cliente = myGeral.Cliente;
                myProjeto.Descricao = myGeral.Descricao;
                // The dictionary tab receives the current instance. Its save runs before
                // clsProjeto.Salvar and before the transaction below begins.
                myDicionario.Projeto = myProjeto;
                myDicionario.Salvar();
                myProjeto.Salvar();

                // The participants and the schedule's changes go in one transaction.
                clsProjeto objProjeto_Transacao = new clsProjeto(Util.Sessao.Sessao_Atual, objConexao) { ID = myProjeto.ID };
                // The transaction begins only after clsProjeto.Salvar has returned, on this
                // method's connection. objProjeto_Transacao carries just the saved key.
                objConexao.Transacao_Begin();
                // Participants are replaced, not merged: all are deleted, then each ID from the
                // general tab is added back. An empty list leaves the project with no
                // participants.
                objProjeto_Transacao.Excluir_Participantes();
                foreach (string sID in myGeral.Participantes_IDs)
                    objProjeto_Transacao.Adicionar_Participante(new clsFuncionario(Util.Sessao.Sessao_Atual) { ID = sID });
                // The Gantt writes its changes on the same connection, so they commit or roll back
                // together with the participants.
                myGantt.Salvar(objConexao);
                objConexao.Transacao_Commit(false);
                // This runs only after the commit succeeds. Any exception before it skips it.
                myGantt.Depois_Salvar();

                Text = "Projeto " + myProjeto.ID + " - " + myProjeto.Nome;
                // A project that had no key gets its tabs loaded and enabled now. An existing
                // project keeps the tabs it already shows.
                if (bNovo) Carregar_Paginas();
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Informacao("Projeto salvo com sucesso.");
            }
            catch (Exception ex)
            {
                // A rollback happens only when a transaction is open. A failure before
                // Transacao_Begin, such as in the dictionary or clsProjeto.Salvar, has nothing to
                // roll back here.
                if (objConexao != null && objConexao.Em_Transacao) objConexao.Transacao_Rollback();
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
        }
    }
}

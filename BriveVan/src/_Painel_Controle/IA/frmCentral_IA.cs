/*
 * Manages AI provider credentials in a Fluent form. The left accordion lists the credentials
 * returned by a stored procedure, and picking one loads it and its access list into the editors.
 * Every edit sets a dirty flag, and each navigation and the form's closing check it through
 * Pode_Descartar. Saving builds a fresh credential from the screen and the access list, hands both
 * to Central_IA, then reloads the list and reselects that credential. Testar and Perguntar call
 * the provider on a worker task while Ocupar locks the screen, and write their outcome as lines in
 * the read-only result memo.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.IA;
using BriveVan.Objetos.IA;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan._Painel_Controle.IA
{
    /// <summary>
    /// Central de Inteligência Artificial. Cadastra as credenciais dos provedores que o ERP usa
    /// para consultar IA — a chave de API e o modelo preferido —, libera cada credencial para
    /// grupos e usuários, e deixa experimentar o provedor com uma pergunta de teste.
    /// </summary>
    public partial class frmCentral_IA : DevExpress.XtraBars.FluentDesignSystem.FluentDesignForm
    {
        // Provedores conhecidos; cntProvedores_Texto traz a descrição de cada um, na mesma ordem.
        private static readonly string[] cntProvedores      = { "claude" };
        /// <summary>
        /// Parallel to cntProvedores: this array fills the provider combo in the same order, so
        /// combo index N is the code at cntProvedores[N].
        /// </summary>
        private static readonly string[] cntProvedores_Texto = { "Anthropic (Claude)" };

        // Tela em que a pergunta de teste foi feita, gravada no registro de uso.
        private const string cntOrigem_Experimentar = "Central de IA - Experimentar";
        /// <summary>
        /// A separate origin from cntOrigem_Experimentar, so the usage log can tell a question
        /// asked with the screen's own data from one routed through the current user's released
        /// credential.
        /// </summary>
        private const string cntOrigem_Experimentar_Usuario = "Central de IA - Experimentar como usuário";
        // Teto de resposta do experimento.
        private const int cntMax_Tokens_Experimentar = 1024;

        /// <summary>
        /// Null while a new, unsaved credential is on screen. Otherwise it holds the credential as
        /// last loaded from the database, and the screen's edits do not change it until a save
        /// reloads it.
        /// </summary>
        private clsIA_Credencial myCredencial;
        /// <summary>
        /// The grid is bound to this single instance, so it is cleared and refilled but never
        /// replaced, which keeps the binding live.
        /// </summary>
        private BindingList<clsIA_Credencial_Acesso> myAcessos = new BindingList<clsIA_Credencial_Acesso>();
        /// <summary>
        /// True while code is filling editors, so their change events do not count as user edits.
        /// </summary>
        private bool myCarregando;
        /// <summary>
        /// Dirty flag read by Pode_Descartar. It is set only through Marcar_Alterado and cleared
        /// after a fill, a save or a delete.
        /// </summary>
        private bool myAlterado;
        /// <summary>
        /// True while a provider call is in progress. FormClosing refuses to close while it is set.
        /// </summary>
        private bool myOcupado;

        public frmCentral_IA()
        {
            // The designer must run first, because every later step uses the controls it creates.
            InitializeComponent();
            // Wires the editor events before the first load. That load runs with myCarregando set,
            // so filling the editors does not mark the screen as altered.
            Inicializar_Componentes();

            // Escolher outra credencial na lista, criar uma nova, recarregar, fechar — em todos há o
            // alerta de alterações não salvas (Pode_Descartar).
            accordionControl_Menu.ElementClick += (s, e) => AccordionControl_Menu_ElementClick(s, e);
            simpleButton_Novo.Click += (s, e) => { if (Pode_Descartar()) Nova_Credencial(); };
            simpleButton_Salvar.Click += (s, e) => Salvar();
            simpleButton_Excluir.Click += (s, e) => Excluir();
            simpleButton_Recarregar.Click += (s, e) =>
            {
                // Reloads the open credential by its ID. With a new credential on screen it passes
                // int.MinValue, which no row has, so the first credential in the list is
                // reselected.
                if (Pode_Descartar()) Carregar_Credenciais(myCredencial == null ? int.MinValue : myCredencial.ID);
            };

            // Testar e Pergunta chamam o provedor pela internet; a tela não congela enquanto isso.
            simpleButton_Testar.Click += async (s, e) => await Testar();
            // Both handlers await tasks whose exceptions are caught inside Testar and Perguntar,
            // so the async lambdas do not leak an exception back to the click.
            simpleButton_Perguntar.Click += async (s, e) => await Perguntar();

            // A pergunta pode estar demorando — a tela não fecha no meio dela.
            this.FormClosing += (s, e) =>
            {
                // Checked before the unsaved-changes prompt, so a busy screen never offers to
                // discard its changes.
                if (myOcupado)
                {
                    Mensagem.Exibir_Aviso("O provedor ainda não respondeu. Aguarde a resposta para fechar a tela.", this);
                    e.Cancel = true;
                    return;
                }
                // When the user declines to discard, closing is cancelled and the edits stay on
                // screen.
                if (!Pode_Descartar()) e.Cancel = true;
            };

            // Abre a primeira credencial da lista, ou uma nova se não houver nenhuma.
            Carregar_Credenciais(int.MinValue);
        }

        /// <summary>
        /// Sets the button images, binds the access grid and hooks editor events. The constructor
        /// runs it once, right after the designer.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);

            simpleButton_Novo.ImageOptions.SvgImage         = svgImageCollection["novo"];
            simpleButton_Salvar.ImageOptions.SvgImage       = svgImageCollection["salvar"];
            simpleButton_Excluir.ImageOptions.SvgImage      = svgImageCollection["excluir"];
            simpleButton_Recarregar.ImageOptions.SvgImage   = svgImageCollection["recarregar"];
            simpleButton_Testar.ImageOptions.SvgImage       = svgImageCollection["testar"];
            simpleButton_Perguntar.ImageOptions.SvgImage    = svgImageCollection["perguntar"];
            simpleButton_Acesso_Adicionar.ImageOptions.SvgImage = svgImageCollection["acesso_adicionar"];
            simpleButton_Acesso_Remover.ImageOptions.SvgImage = svgImageCollection["acesso_remover"];

            // Binding to the shared BindingList lets Adicionar_Acessos and Remover_Acesso update
            // the grid just by adding to or removing from the list.
            gridControl_Acessos.DataSource = myAcessos;

            simpleButton_Acesso_Adicionar.Click += (s, e) => Adicionar_Acessos();
            simpleButton_Acesso_Remover.Click += (s, e) => Remover_Acesso();

            accordionControlElement_Credenciais.ImageOptions.SvgImage = svgImageCollection["credencial"];

            // The items are added in array order, which is what Selecionar_Provedor and
            // Provedor_Selecionado rely on to map combo indexes to provider codes.
            comboBoxEdit_Provedor.Properties.Items.AddRange(cntProvedores_Texto);

            // Qualquer mudança marca a credencial como alterada.
            BaseEdit[] arrEditores = { textEdit_Nome, toggleSwitch_Ativo, comboBoxEdit_Provedor, textEdit_Chave, checkEdit_Remover_Chave, comboBoxEdit_Modelo };
            // The nome, ativo, provedor, chave, remover chave and modelo editors all mark the
            // screen as altered. The test and question memos are left out, so typing a question
            // never triggers the discard prompt.
            foreach (BaseEdit edt in arrEditores)
                edt.EditValueChanged += (s, e) => Marcar_Alterado();
            // Digitar ou marcar a chave ajusta o aviso ao lado do campo.
            textEdit_Chave.EditValueChanged += (s, e) => Ajustar_Chave();
            // Ajustar_Chave is not gated by myCarregando, so the key status label also follows
            // programmatic changes.
            checkEdit_Remover_Chave.EditValueChanged += (s, e) => Ajustar_Chave();
            // A lista de modelos carregada pelo Testar vale para o provedor que está na tela.
            comboBoxEdit_Provedor.EditValueChanged += (s, e) =>
            {
                // Only user changes of provider drop the model list. Preencher_Tela clears that
                // list itself while loading.
                if (!myCarregando) comboBoxEdit_Modelo.Properties.Items.Clear();
            };
        }

        /// <summary>
        /// Recarrega a lista de credenciais e seleciona uma delas (para depois de salvar, não
        /// perder o que foi feito). Um ID que não está na lista (como int.MinValue) seleciona a
        /// primeira; a lista vazia abre uma credencial nova.
        /// </summary>
        private void Carregar_Credenciais(int iSelecionar)
        {
            // Declared outside the try so the finally block can close a connection left open by an
            // exception.
            ConexaoSqlClient objConexao = null;
            try
            {
                Trabalho.Iniciar(true);

                objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                var objSQL = new Stored_Procedure("sp_frmCentral_IA_Listar_Credenciais");
                objConexao.Carregar_Stored_Procedure(objSQL);

                AccordionControlElement ctlSelecionar = null;
                AccordionControlElement ctlPrimeira = null;

                accordionControl_Menu.BeginUpdate();
                accordionControlElement_Credenciais.Elements.Clear();

                // Each row supplies iacrd_id, iacrd_nome, iacrd_ativo and chave_definida. The
                // inactive suffix wins over the no-key suffix, so an inactive credential without a
                // key shows only " (inativa)".
                foreach (DataRow r in objSQL.Retorno_DataSet.Tables[0].Rows)
                {
                    int iID = Convert.ToInt32(r["iacrd_id"]);
                    string sNome = r["iacrd_nome"].ToString();
                    if (!Convert.ToBoolean(r["iacrd_ativo"])) sNome += " (inativa)";
                    else if (!Convert.ToBoolean(r["chave_definida"])) sNome += " (sem chave)";

                    // The Tag carries the credential ID that the click handler and the later
                    // selection read back.
                    var ctl = new AccordionControlElement(DevExpress.XtraBars.Navigation.ElementStyle.Item) { Text = sNome, Tag = iID };
                    accordionControlElement_Credenciais.Elements.Add(ctl);

                    if (ctlPrimeira == null) ctlPrimeira = ctl;
                    // Only the last row with a matching ID is kept, and when nothing matches the
                    // first element is used.
                    if (iID == iSelecionar) ctlSelecionar = ctl;
                }

                accordionControl_Menu.EndUpdate();

                if (ctlSelecionar == null) ctlSelecionar = ctlPrimeira;

                // The list connection and busy indicator end here because Abrir_Credencial opens
                // its own connection and busy indicator.
                objConexao.Fechar();
                Trabalho.Descansar();

                // An empty list, for example after deleting the only credential, leaves the screen
                // on a blank new credential.
                if (ctlSelecionar == null) Nova_Credencial();
                else
                {
                    // Setting SelectedElement from code does not run the ElementClick handler, so
                    // the credential is opened explicitly on the next line.
                    accordionControl_Menu.SelectedElement = ctlSelecionar;
                    Abrir_Credencial(Convert.ToInt32(ctlSelecionar.Tag));
                }
            }
            catch (Exception ex)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(ex, null);
            }
            finally
            {
                Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Opens the clicked credential after the unsaved-changes check.
        /// </summary>
        private void AccordionControl_Menu_ElementClick(object sender, DevExpress.XtraBars.Navigation.ElementClickEventArgs e)
        {
            // Os grupos do menu (Credenciais) não abrem credencial.
            if (e.Element.Style == DevExpress.XtraBars.Navigation.ElementStyle.Group || e.Element.Tag == null)
                return;

            int iID = Convert.ToInt32(e.Element.Tag);
            // Clicking the credential that is already open does nothing, and no discard prompt is
            // shown.
            if (myCredencial != null && myCredencial.ID == iID) return;

            if (!Pode_Descartar())
            {
                // Marks the click as handled once the user keeps their edits, and the credential
                // on screen stays open.
                e.Handled = true;
                return;
            }

            Abrir_Credencial(iID);
        }

        /// <summary>
        /// Loads the credential and its access list on one connection. Only after both loads
        /// succeed are myCredencial and myAcessos replaced, so a missing row or an exception leaves
        /// the previous screen state untouched.
        /// </summary>
        private void Abrir_Credencial(int iID)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                Trabalho.Iniciar(true);

                objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                var objCredencial = new clsIA_Credencial(Sessao.Sessao_Atual, objConexao);
                objCredencial.ID = iID;

                // A false result means the ID no longer exists. The method returns with the
                // current screen as it was.
                if (!objCredencial.Carregar())
                {
                    Trabalho.Descansar();
                    Mensagem.Exibir_Aviso("A credencial não existe mais. Ela foi excluída por outro usuário.", this);
                    return;
                }

                // Read before the connection is closed, because Listar_Acessos uses the connection
                // the credential was built with.
                List<clsIA_Credencial_Acesso> lstAcessos = objCredencial.Listar_Acessos();
                objConexao.Fechar();

                myCredencial = objCredencial;
                myAcessos.Clear();
                foreach (var objAcesso in lstAcessos) myAcessos.Add(objAcesso);

                Preencher_Tela();
            }
            catch (Exception ex)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(ex, null);
            }
            finally
            {
                Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Resets to a blank credential. Callers that can reach it with edits on screen call
        /// Pode_Descartar first.
        /// </summary>
        private void Nova_Credencial()
        {
            myCredencial = null;
            myAcessos.Clear();
            // No menu element is selected, which tells the user the screen holds an unsaved
            // credential.
            accordionControl_Menu.SelectedElement = null;

            Preencher_Tela();

            textEdit_Nome.Focus();
        }

        /// <summary>
        /// Copies myCredencial, or the defaults when it is null, into the editors. The defaults are
        /// active on, provider "claude", and an empty name and model. The fill runs under
        /// myCarregando, and the dirty flag is cleared afterwards.
        /// </summary>
        private void Preencher_Tela()
        {
            myCarregando = true;
            try
            {
                labelControl_Titulo.Text = myCredencial == null ? "Nova credencial" : myCredencial.Nome;

                textEdit_Nome.Text = myCredencial == null ? string.Empty : myCredencial.Nome;
                // A new credential starts active. A loaded one shows its stored Ativo value.
                toggleSwitch_Ativo.EditValue = myCredencial == null || myCredencial.Ativo;

                Selecionar_Provedor(myCredencial == null ? "claude" : myCredencial.Provedor);

                // The stored key is never shown. The field stays empty and only receives text when
                // the user wants to set or replace the key.
                textEdit_Chave.Text = string.Empty;
                checkEdit_Remover_Chave.Checked = false;

                // The model list belongs to the last successful test. A freshly opened credential
                // keeps only its saved model text until Testar runs again.
                comboBoxEdit_Modelo.Properties.Items.Clear();
                comboBoxEdit_Modelo.Text = myCredencial == null ? string.Empty : myCredencial.Modelo;

                memoEdit_Teste.Text = string.Empty;

                // Only a credential that exists in the database can be deleted.
                simpleButton_Excluir.Enabled = myCredencial != null;

                Ajustar_Chave();
            }
            finally
            {
                // Reset in finally so an exception while filling cannot leave change tracking
                // switched off.
                myCarregando = false;
            }

            myAlterado = false;
        }

        /// <summary>
        /// Selects the combo item for a provider code. "claude", or " Claude " after trimming and
        /// lowercasing, maps to index 0. An unknown "xyz" is first searched for as item text and,
        /// when absent, appended as a new item, so opening the same credential again reuses that
        /// item instead of adding it twice.
        /// </summary>
        private void Selecionar_Provedor(string sProvedor)
        {
            // The array index equals the combo index because the combo items were added in the
            // array's order.
            int ixProvedor = Array.IndexOf(cntProvedores, (sProvedor ?? string.Empty).Trim().ToLowerInvariant());

            if (ixProvedor < 0)
                ixProvedor = comboBoxEdit_Provedor.Properties.Items.IndexOf(sProvedor);

            // Um código que não está na lista entra nela, para não perder o provedor gravado.
            if (ixProvedor < 0)
            {
                comboBoxEdit_Provedor.Properties.Items.Add(sProvedor);
                // The appended item is the last one, so its index is Count - 1.
                ixProvedor = comboBoxEdit_Provedor.Properties.Items.Count - 1;
            }

            comboBoxEdit_Provedor.SelectedIndex = ixProvedor;
        }

        /// <summary>
        /// Código do provedor da tela. Os conhecidos vêm do array; um código fora dele é o texto
        /// do próprio item do combo.
        /// </summary>
        private string Provedor_Selecionado()
        {
            // With the combo empty of a selection, SelectedIndex is negative and an empty code is
            // returned. Salvar rejects that.
            int ixProvedor = comboBoxEdit_Provedor.SelectedIndex;
            if (ixProvedor < 0) return string.Empty;

            // Indexes past the known array belong to items appended by Selecionar_Provedor, whose
            // text is the stored code itself. For example, index 1 holding "xyz" returns "xyz".
            if (ixProvedor < cntProvedores.Length) return cntProvedores[ixProvedor];

            return comboBoxEdit_Provedor.Properties.Items[ixProvedor].ToString();
        }

        /// <summary>
        /// Opens the user and group search and adds each new pick as an unsaved access entry.
        /// Nothing reaches the database until Salvar sends the whole list.
        /// </summary>
        private void Adicionar_Acessos()
        {
            List<BriveVan.Componentes.CALTARIXFormularios.Busca.Usuarios_Grupos.clsUsrGrpSelecionado_EventArgs> lstSelecionados;

            // A false return means the search was cancelled, and the list is left as it was.
            if (!BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios.CALTARIX_Exibir_Buscar_Usuarios_Grupos(true, false,
                BriveVan.Componentes.CALTARIXFormularios.Busca.Usuarios_Grupos.uscListagem_Usuarios_Grupos_Grid.eTipoBusca.Ambos,
                out lstSelecionados))
                return;

            foreach (var sel in lstSelecionados)
            {
                var objAcesso = new clsIA_Credencial_Acesso(Sessao.Sessao_Atual);

                // When a selection carries both a group and a user, the group wins. A selection
                // with neither is skipped.
                if (sel.Grupo != null)
                {
                    objAcesso.Grupo_ID = sel.Grupo.ID;
                    objAcesso.Nome = sel.Grupo.Nome;
                }
                else if (sel.Usuario != null)
                {
                    objAcesso.Usuario_ID = sel.Usuario.ID;
                    objAcesso.Nome = sel.Usuario.Nome;
                }
                else continue;

                // Buscar do tipo Misto traz grupos e usuários; o mesmo grupo ou usuário
                // entra na lista uma única vez.
                if (!myAcessos.Any(a => a.Mesmo_Alvo(objAcesso)))
                {
                    // Only an actual addition marks the screen as altered. Picking only entries
                    // that are already listed changes nothing.
                    myAcessos.Add(objAcesso);
                    Marcar_Alterado();
                }
            }
        }

        // Remove o acesso da linha selecionada.
        private void Remover_Acesso()
        {
            // Returns when no row is focused or the focused row is not an access entry.
            if (!(gridView_Acessos.GetFocusedRow() is clsIA_Credencial_Acesso objAcesso)) return;

            // Removing from the bound list also removes the grid row. The database changes only
            // when Salvar runs.
            myAcessos.Remove(objAcesso);
            Marcar_Alterado();
        }

        /// <summary>
        /// Every dirty mark goes through here, so filling done by code under myCarregando never
        /// counts as an edit.
        /// </summary>
        private void Marcar_Alterado()
        {
            if (!myCarregando) myAlterado = true;
        }

        // Ajusta o aviso ao lado do campo da chave conforme o que será feito dela ao salvar.
        private void Ajustar_Chave()
        {
            // The remove-key option exists only for a saved credential that has a stored key.
            bool bTemGravada = myCredencial != null && myCredencial.Chave_Definida;

            checkEdit_Remover_Chave.Enabled = bTemGravada;

            // Marking removal disables the key field, so a key cannot be typed and removed in the
            // same save.
            textEdit_Chave.Enabled = !checkEdit_Remover_Chave.Checked;

            // Status by case: removal marked gives "será removida ao salvar". Text typed gives
            // "será trocada ao salvar" over a stored key, or "será gravada ao salvar" without one.
            // Nothing typed gives "chave definida" when a key is stored, else "sem chave".
            if (checkEdit_Remover_Chave.Checked)
                labelControl_Chave_Situacao.Text = "será removida ao salvar";
            else if (textEdit_Chave.Text.Length > 0)
                labelControl_Chave_Situacao.Text = bTemGravada ? "será trocada ao salvar" : "será gravada ao salvar";
            else if (bTemGravada)
                labelControl_Chave_Situacao.Text = "chave definida";
            else
                labelControl_Chave_Situacao.Text = "sem chave";
        }

        /// <summary>
        /// Confere no provedor a chave digitada (ou a gravada) e lista os modelos disponíveis,
        /// que viram o combo de modelos da credencial. Nada é gravado.
        /// </summary>
        private async Task Testar()
        {
            // The key follows the same rule as Perguntar: typed text first, then the stored key,
            // unless that key is marked for removal.
            string sChave = textEdit_Chave.Text.Trim();
            if (sChave.Length == 0 && !checkEdit_Remover_Chave.Checked &&
                myCredencial != null && myCredencial.Chave_Definida)
            {
                // Sem chave digitada, testa a gravada.
                sChave = myCredencial.Chave;
            }

            if (sChave.Length == 0)
            {
                Mensagem.Exibir_Aviso("Não há chave para testar. Para resolver, digite a chave de API no campo Chave.", this);
                textEdit_Chave.Focus();
                return;
            }

            // Read on the UI thread before the task starts, so the worker never touches controls.
            string sProvedor = Provedor_Selecionado();
            List<string> lstModelos = null;
            Exception objErro = null;

            Ocupar(true, "Consultando o provedor...");
            try
            {
                // Testar_Credencial returns its failure as an Exception instead of throwing, and
                // fills lstModelos through the out parameter, which the lambda assigns to the
                // captured local. Anything it does throw surfaces at the await and reaches the
                // catch below.
                await Task.Run(() => objErro = Central_IA.Testar_Credencial(sProvedor, sChave, out lstModelos));
            }
            catch (Exception ex)
            {
                // The screen is unlocked before the error is shown, on both the failure and the
                // success path.
                Ocupar(false, string.Empty);
                Erros.Processar_Erro_Flyout(ex, this);
                return;
            }
            Ocupar(false, string.Empty);

            if (objErro != null)
            {
                // The provider's reason is written to the result memo, which replaces the busy
                // text Ocupar left there.
                memoEdit_Teste.Text = objErro.Message;
                Mensagem.Exibir_Aviso("O teste falhou. O motivo dado pelo provedor está no quadro Resultado.", this);
                return;
            }

            // Read before the list is replaced, so it holds what the user had chosen or typed.
            string sModelo_Atual = comboBoxEdit_Modelo.Text.Trim();

            // Carregar a lista do provedor sem disparar a mudança da credencial —
            // o alerta de alteração não salva seria falso.
            bool bCarregando = myCarregando;
            // The previous flag value is restored rather than set to false, so a test started
            // during a fill would not end that fill's guard early.
            myCarregando = true;
            try
            {
                comboBoxEdit_Modelo.Properties.Items.Clear();
                comboBoxEdit_Modelo.Properties.Items.AddRange(lstModelos.ToArray());
            }
            finally
            {
                myCarregando = bCarregando;
            }

            var lstLinhas = new List<string>();
            // The header counts the models returned. With 3 models and a saved model that is not
            // among them, the memo shows the header, the not-in-list warning, a blank line and the
            // 3 names.
            lstLinhas.Add($"Chave aceita pelo provedor em {DateTime.Now:dd/MM/yyyy HH:mm}. {lstModelos.Count} modelos disponíveis para esta chave.");

            // The model is compared without regard to case.
            if (sModelo_Atual.Length == 0)
                lstLinhas.Add("Escolha o modelo padrão na lista do campo Modelo.");
            else if (!lstModelos.Any(m => string.Equals(m, sModelo_Atual, StringComparison.OrdinalIgnoreCase)))
                lstLinhas.Add($"O modelo padrão {sModelo_Atual} não está na lista do provedor. Ele pode ter sido aposentado. Para resolver, escolha outro modelo na lista do campo Modelo.");

            lstLinhas.Add(string.Empty);
            lstLinhas.AddRange(lstModelos);

            memoEdit_Teste.Text = string.Join(Environment.NewLine, lstLinhas);
        }

        // Pergunta de teste. Sem a marcação, usa o provedor, a chave (digitada ou gravada) e o
        // modelo desta tela. Com a marcação, o motor escolhe a credencial liberada para o usuário.
        private async Task Perguntar()
        {
            // A question that is only blank space is rejected before anything else is checked.
            if (memoEdit_Pergunta.Text.Trim().Length == 0)
            {
                Mensagem.Exibir_Aviso("Digite a pergunta.", this);
                memoEdit_Pergunta.Focus();
                return;
            }

            bool bComoUsuario = checkEdit_Como_Usuario.Checked;
            clsIA_Credencial objCredencial = null;

            // In this mode the question needs a key and a model taken from the screen. In user
            // mode the core picks the credential, so neither is checked.
            if (!bComoUsuario)
            {
                // Sem chave digitada, usa a gravada; sem nenhuma das duas, não pergunta.
                string sChave = textEdit_Chave.Text.Trim();
                if (sChave.Length == 0 && !checkEdit_Remover_Chave.Checked &&
                    myCredencial != null && myCredencial.Chave_Definida)
                    sChave = myCredencial.Chave;

                if (sChave.Length == 0)
                {
                    Mensagem.Exibir_Aviso("Não há chave para perguntar. Para resolver, digite a chave de API no campo Chave.", this);
                    textEdit_Chave.Focus();
                    return;
                }

                if (comboBoxEdit_Modelo.Text.Trim().Length == 0)
                {
                    Mensagem.Exibir_Aviso("Escolha o modelo. Para ver a lista, clique em Testar.", this);
                    comboBoxEdit_Modelo.Focus();
                    return;
                }

                // Objeto à parte, montado da tela; a chave pode ainda não estar gravada.
                objCredencial = new clsIA_Credencial(Sessao.Sessao_Atual);
                // The ID of the open credential is carried over. A new credential keeps whatever
                // ID the fresh object starts with.
                if (myCredencial != null) objCredencial.ID = myCredencial.ID;
                objCredencial.Provedor = Provedor_Selecionado();
                objCredencial.Modelo = comboBoxEdit_Modelo.Text.Trim();
                objCredencial.Chave = sChave;
            }

            // The memo texts are read on the UI thread. The worker lambdas only use these locals.
            string sInstrucao = memoEdit_Instrucao.Text;
            string sPergunta = memoEdit_Pergunta.Text;

            Resposta_IA objResposta = null;

            Ocupar(true, "Aguardando a resposta do modelo...");
            try
            {
                // The user-mode call passes no credential at all. The overload that takes
                // objCredencial also receives an empty string before the instruction.
                if (bComoUsuario)
                    await Task.Run(() => objResposta = Nucleo_IA.Perguntar(sInstrucao, sPergunta, cntOrigem_Experimentar_Usuario, cntMax_Tokens_Experimentar));
                else
                    await Task.Run(() => objResposta = Nucleo_IA.Perguntar(objCredencial, string.Empty, sInstrucao, sPergunta, cntOrigem_Experimentar, cntMax_Tokens_Experimentar));
            }
            catch (Exception ex)
            {
                // An exception thrown inside the task surfaces at the await and ends here. In that
                // case objResposta stays null and nothing below it runs.
                Ocupar(false, string.Empty);
                Erros.Processar_Erro_Flyout(ex, this);
                return;
            }
            Ocupar(false, string.Empty);

            var lstLinhas = new List<string>();

            // int.MinValue in either token count stands for "not reported", and then neither count
            // is shown.
            string sTokens = objResposta.Tokens_Entrada == int.MinValue || objResposta.Tokens_Saida == int.MinValue
                ? "tokens não informados pelo provedor"
                : $"{objResposta.Tokens_Entrada} tokens de entrada e {objResposta.Tokens_Saida} de saída";

            // The chosen credential and how it was reached are reported whenever the answer names
            // one.
            if (objResposta.Credencial_Nome.Length > 0)
                lstLinhas.Add($"Credencial escolhida para o seu usuário: {objResposta.Credencial_Nome} ({objResposta.Credencial_Via}).");

            // Three outcomes. Not sent shows the reason. Success shows model, time, tokens, any
            // warning and the text. A sent but failed question shows time, reason and any warning.
            if (!objResposta.Enviada)
            {
                lstLinhas.Add("A pergunta não foi enviada ao provedor. Motivo:");
                lstLinhas.Add(objResposta.Erro);
            }
            else if (objResposta.Sucesso)
            {
                // Duration is converted from milliseconds with one decimal in the current culture.
                // For example, 4200 ms shows as 4.2 s.
                lstLinhas.Add($"Resposta de {objResposta.Modelo} em {objResposta.Duracao_Ms / 1000.0:0.0} s, {sTokens}.");
                if (objResposta.Aviso.Length > 0) lstLinhas.Add(objResposta.Aviso);
                lstLinhas.Add(string.Empty);
                lstLinhas.Add(objResposta.Texto);
            }
            else
            {
                lstLinhas.Add($"A pergunta falhou depois de {objResposta.Duracao_Ms / 1000.0:0.0} s. Motivo:");
                lstLinhas.Add(objResposta.Erro);
                if (objResposta.Aviso.Length > 0) lstLinhas.Add(objResposta.Aviso);
            }

            // Replaces the busy text that Ocupar put in the memo.
            memoEdit_Teste.Text = string.Join(Environment.NewLine, lstLinhas);

            // Falha ou pergunta não enviada também ganha o aviso, além do quadro.
            if (!objResposta.Enviada) Mensagem.Exibir_Aviso("A pergunta não foi enviada. O motivo está no quadro Resultado.", this);
            else if (!objResposta.Sucesso) Mensagem.Exibir_Aviso("A pergunta falhou. O motivo dado pelo provedor está no quadro Resultado.", this);
        }

        // Enquanto o provedor responde, painel e menu ficam travados: trocar de credencial ou
        // mexer nos campos no meio da pergunta misturaria o resultado de uma com outra.
        private void Ocupar(bool bOcupado, string sSituacao)
        {
            // The flag is set before anything else so FormClosing sees it as soon as the call
            // starts.
            myOcupado = bOcupado;

            // The result group is not disabled, so the status and the scrolling result stay
            // readable while the call runs.
            panelControl_Topo.Enabled = !bOcupado;
            accordionControl_Menu.Enabled = !bOcupado;
            groupControl_Credencial.Enabled = !bOcupado;
            groupControl_Experimentar.Enabled = !bOcupado;
            groupControl_Acesso.Enabled = !bOcupado;

            UseWaitCursor = bOcupado;

            // Unlocking leaves the memo as it is. Each caller writes its own result right after.
            if (bOcupado)
            {
                memoEdit_Teste.Text = sSituacao;
                // Scrolls the result area into view so the status text is visible however far the
                // user had scrolled.
                xtraScrollableControl_Central.ScrollControlIntoView(groupControl_Teste);
            }
        }

        /// <summary>
        /// Validates name and provider, then saves a credential built from the screen together with
        /// the whole access list. On success it reloads the menu and reselects the saved
        /// credential.
        /// </summary>
        private void Salvar()
        {
            // Read before validation so an empty provider can be reported second, after the name
            // check.
            string sProvedor = Provedor_Selecionado();

            if (textEdit_Nome.Text.Trim().Length == 0)
            {
                Mensagem.Exibir_Aviso("Informe o nome da credencial.", this);
                textEdit_Nome.Focus();
                return;
            }
            if (sProvedor.Length == 0)
            {
                Mensagem.Exibir_Aviso("Escolha o provedor da credencial.", this);
                comboBoxEdit_Provedor.Focus();
                return;
            }

            ConexaoSqlClient objConexao = null;
            try
            {
                Trabalho.Iniciar(true);

                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                // A fresh object is built instead of changing myCredencial, so a failed save
                // leaves the loaded values as they were.
                var objCredencial = new clsIA_Credencial(Sessao.Sessao_Atual, objConexao);
                if (myCredencial != null) objCredencial.ID = myCredencial.ID;
                objCredencial.Nome = textEdit_Nome.Text.Trim();
                objCredencial.Provedor = sProvedor;
                objCredencial.Modelo = comboBoxEdit_Modelo.Text.Trim();
                objCredencial.Ativo = Convert.ToBoolean(toggleSwitch_Ativo.EditValue);

                // Removal marked sends an empty key. Typed text sends the trimmed text. Otherwise
                // the stored key is sent again, and a new credential without a key leaves Chave as
                // the fresh object has it.
                if (checkEdit_Remover_Chave.Checked)
                    objCredencial.Chave = string.Empty;
                else if (textEdit_Chave.Text.Trim().Length > 0)
                    objCredencial.Chave = textEdit_Chave.Text.Trim();
                else if (myCredencial != null && myCredencial.Chave_Definida)
                    objCredencial.Chave = myCredencial.Chave;

                // The save reports failure by returning an Exception instead of throwing, and the
                // connection is closed either way.
                Exception objErro = Central_IA.Salvar_Credencial(objCredencial, myAcessos.ToList(), objConexao);
                objConexao.Fechar();

                if (objErro != null)
                {
                    Trabalho.Descansar();
                    Erros.Processar_Erro_Flyout(objErro, this);
                    return;
                }

                // Cleared before reloading, so if the reload fails the closing prompt will not
                // warn about edits that were already saved.
                myAlterado = false;
                Trabalho.Descansar();

                // For a new credential the ID passed is whatever Salvar_Credencial left in
                // objCredencial.ID. An ID not in the list makes Carregar_Credenciais select the
                // first entry.
                Carregar_Credenciais(objCredencial.ID);
            }
            catch (Exception ex)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro_Flyout(ex, this);
            }
            finally
            {
                Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Deletes the open credential after a yes/no confirmation. With a new, unsaved credential
        /// it returns at once, and the button is disabled in that case anyway.
        /// </summary>
        private void Excluir()
        {
            if (myCredencial == null) return;

            if (Mensagem.Exibir_Pergunta_Sim_Nao($"Excluir a credencial \"{myCredencial.Nome}\"? A chave gravada nela será apagada. Para só tirar de uso, desative a credencial.", this) != DialogResult.Yes)
                return;

            ConexaoSqlClient objConexao = null;
            try
            {
                Trabalho.Iniciar(true);

                objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                // Like Salvar_Credencial, it returns its failure as an Exception instead of
                // throwing.
                Exception objErro = Central_IA.Excluir_Credencial(myCredencial.ID, objConexao);
                objConexao.Fechar();

                if (objErro != null)
                {
                    Trabalho.Descansar();
                    Erros.Processar_Erro_Flyout(objErro, this);
                    return;
                }

                myAlterado = false;
                Trabalho.Descansar();

                // int.MinValue matches no row, so the first remaining credential opens, or a blank
                // new one when none are left.
                Carregar_Credenciais(int.MinValue);
            }
            catch (Exception ex)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro_Flyout(ex, this);
            }
            finally
            {
                Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// True when there is nothing to lose, or when the user answers Yes to discarding the
        /// edits.
        /// </summary>
        private bool Pode_Descartar()
        {
            if (!myAlterado) return true;

            return Mensagem.Exibir_Pergunta_Sim_Nao("Há alterações não salvas nesta credencial. Descartar?", this) == DialogResult.Yes;
        }

    }
}

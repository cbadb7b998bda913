/*
 * Edits AI provider credentials and the list of groups and users allowed to use each one, in a
 * DevExpress fluent form whose left accordion lists the saved credentials. The constructor wires
 * the events, and then Carregar_Credenciais reads the list through a stored procedure, picks an
 * item and hands its ID to Abrir_Credencial. That method loads the record and its access list into
 * myCredencial and myAcessos, and Preencher_Tela copies them into the editors. Editor changes set
 * myAlterado, and Pode_Descartar checks that flag before New, Reload, switching credentials or
 * closing. Salvar builds a fresh credential from the editors and sends it, with a copy of the
 * access list, to Central_IA, then reloads the list with the saved ID selected. Testar and
 * Perguntar run the provider call on a worker thread through Task.Run, while Ocupar locks the
 * screen and sets myOcupado so the form cannot close.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using CALTARIX;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.CALTARIXFormularios.Busca.Usuarios_Grupos;
using BriveVan.Negocios.IA;
using BriveVan.Objetos.IA;
using static BriveVan.Util;

namespace BriveVan._Painel_Controle.IA
{
    /// <summary>
    /// Central de IA: credenciais de provedor (por enquanto só Anthropic/Claude) e os
    /// grupos/usuários que podem usá-las.
    /// </summary>
    public partial class frmCentral_IA : DevExpress.XtraBars.FluentDesignSystem.FluentDesignForm
    {
        /// <summary>
        /// Origin label passed to Nucleo_IA.Perguntar when the question uses the credential typed
        /// on this screen; the next constant is passed instead when "ask as me" is checked.
        /// </summary>
        private const string cntOrigem_Experimentar = "Central de IA - Experimentar";
        private const string cntOrigem_Experimentar_Usuario = "Central de IA - Experimentar como usuário";
        /// <summary>
        /// Token cap passed to both Nucleo_IA.Perguntar overloads, so every trial question from
        /// this screen is limited the same way.
        /// </summary>
        private const int cntMax_Tokens_Experimentar = 1024;

        /// <summary>
        /// Parallel to cntProvedores_Texto: combo item i shows cntProvedores_Texto[i] and stands
        /// for code cntProvedores[i]. Both arrays must keep the same length and order, because
        /// Provedor_Selecionado and Selecionar_Provedor map between them by index only.
        /// </summary>
        private static readonly string[] cntProvedores = new string[] { "claude" };
        private static readonly string[] cntProvedores_Texto = new string[] { "Anthropic (Claude)" };

        public frmCentral_IA()
        {
            // Must run before Inicializar_Componentes, which reads the controls and
            // svgImageCollection that InitializeComponent creates.
            InitializeComponent();
            Inicializar_Componentes();

            accordionControl_Menu.ElementClick += AccordionControl_Menu_ElementClick;

            // A new blank credential replaces the screen only after Pode_Descartar accepts losing
            // unsaved edits.
            simpleButton_Novo.Click += (s, e) => { if (Pode_Descartar()) Nova_Credencial(); };
            simpleButton_Salvar.Click += (s, e) => Salvar();
            simpleButton_Excluir.Click += (s, e) => Excluir();
            // Reload keeps the credential now open selected by passing its ID. For an unsaved new
            // one it passes int.MinValue, which matches no row, so Carregar_Credenciais falls back
            // to the first item.
            simpleButton_Recarregar.Click += (s, e) => { if (Pode_Descartar()) Carregar_Credenciais(myCredencial == null ? int.MinValue : myCredencial.ID); };

            // Testar and Perguntar catch their own exceptions and show them, so these async
            // lambdas do not let errors escape to the event.
            simpleButton_Testar.Click += async (s, e) => await Testar();
            simpleButton_Perguntar.Click += async (s, e) => await Perguntar();

            // While a provider call is awaited, closing is refused, so the form stays open until
            // the continuation after the await runs Ocupar(false) and writes the result to its
            // controls.
            FormClosing += (s, e) =>
            {
                if (myOcupado)
                {
                    Mensagem.Exibir_Aviso("O provedor ainda não respondeu. Aguarde a resposta para fechar a tela.", this);
                    e.Cancel = true;
                }
                else if (!Pode_Descartar()) e.Cancel = true;
            };

            // Initial load with no preferred ID: the first credential opens, or a blank new one
            // when none exist.
            Carregar_Credenciais(int.MinValue);
        }

        #region Atributos

        /// <summary>
        /// Null means the screen holds a new, unsaved credential. Otherwise this is the last record
        /// loaded, including its stored key, which Testar, Perguntar and Salvar fall back to when
        /// the key field is empty.
        /// </summary>
        private clsIA_Credencial myCredencial = null;
        /// <summary>
        /// True while code fills the editors. Marcar_Alterado ignores changes made then, and the
        /// provider-change handler keeps the model list.
        /// </summary>
        private bool myCarregando = false;
        /// <summary>
        /// Dirty flag checked by Pode_Descartar. It is set only through Marcar_Alterado and cleared
        /// by Preencher_Tela, Salvar and Excluir.
        /// </summary>
        private bool myAlterado = false;
        /// <summary>
        /// True from Ocupar(true) to Ocupar(false) around each provider call; the FormClosing
        /// handler reads it.
        /// </summary>
        private bool myOcupado = false;
        /// <summary>
        /// Bound to the access grid, so Add and Remove show up at once. Changes stay in memory
        /// until Salvar sends a copy of this list.
        /// </summary>
        private BindingList<clsIA_Credencial_Acesso> myAcessos = new BindingList<clsIA_Credencial_Acesso>();

        #endregion

        #region Tela

        private void Inicializar_Componentes()
        {
            BriveVan.Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(this, false);

            simpleButton_Novo.ImageOptions.SvgImage = svgImageCollection["novo"];
            simpleButton_Salvar.ImageOptions.SvgImage = svgImageCollection["salvar"];
            simpleButton_Excluir.ImageOptions.SvgImage = svgImageCollection["excluir"];
            simpleButton_Recarregar.ImageOptions.SvgImage = svgImageCollection["recarregar"];
            simpleButton_Testar.ImageOptions.SvgImage = svgImageCollection["testar"];
            simpleButton_Perguntar.ImageOptions.SvgImage = svgImageCollection["perguntar"];
            simpleButton_Acesso_Adicionar.ImageOptions.SvgImage = svgImageCollection["acesso_adicionar"];
            simpleButton_Acesso_Remover.ImageOptions.SvgImage = svgImageCollection["acesso_remover"];

            // A BindingList raises list-change notifications, so the grid follows
            // Adicionar_Acessos and Remover_Acesso without a manual refresh.
            gridControl_Acessos.DataSource = myAcessos;
            simpleButton_Acesso_Adicionar.Click += (s, e) => Adicionar_Acessos();
            simpleButton_Acesso_Remover.Click += (s, e) => Remover_Acesso();

            accordionControlElement_Credenciais.ImageOptions.SvgImage = svgImageCollection["credencial"];

            // Provedores: por enquanto só Anthropic (Claude); o código é guardado em
            // minúsculas (valor do campo no banco).
            comboBoxEdit_Provedor.Properties.Items.AddRange(cntProvedores_Texto);

            // Alteração pelo usuário marca a tela como alterada.
            foreach (var objEdit in new BaseEdit[] { textEdit_Nome, toggleSwitch_Ativo, comboBoxEdit_Provedor, textEdit_Chave,
                                                     checkEdit_Remover_Chave, comboBoxEdit_Modelo })
                objEdit.EditValueChanged += (s, e) => Marcar_Alterado();

            // Both the key text and the remove checkbox drive Ajustar_Chave, so the enabled state
            // and the status label follow every keystroke and toggle, even during Preencher_Tela.
            textEdit_Chave.EditValueChanged += (s, e) => Ajustar_Chave();
            checkEdit_Remover_Chave.EditValueChanged += (s, e) => Ajustar_Chave();

            // A lista de modelos só vale para a chave que respondeu o teste.
            comboBoxEdit_Provedor.EditValueChanged += (s, e) =>
            {
                // When the user changes the provider, the models fetched by Testar no longer
                // apply. During a load the list is kept here, and Preencher_Tela clears it itself.
                if (!myCarregando) comboBoxEdit_Modelo.Properties.Items.Clear();
            };
        }

        /// <summary>
        /// Lista as credenciais no painel da esquerda e abre a escolhida (ou nova credencial,
        /// se não houver / não der para escolher).
        /// </summary>
        private void Carregar_Credenciais(int iSelecionar)
        {
            // The finally block closes the connection only if it is still open, which covers the
            // normal path (already closed at the fetch end) and an exception thrown mid-read.
            ConexaoSqlClient objConexao = null;
            try
            {
                Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_frmCentral_IA_Listar_Credenciais");
                objConexao.Carregar_Stored_Procedure(objSP);

                AccordionControlElement objSelecionar = null;
                AccordionControlElement objPrimeiro = null;

                accordionControl_Menu.BeginUpdate();
                accordionControlElement_Credenciais.Elements.Clear();

                // Each row gives ID, name, active flag and whether a key is stored. The inactive
                // suffix wins over the no-key suffix, so an inactive credential without a key
                // shows only " (inativa)".
                foreach (System.Data.DataRow oDataRow in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    int iID = Convert.ToInt32(oDataRow["iacrd_id"]);

                    string sTexto = oDataRow["iacrd_nome"].ToString();
                    if (!Convert.ToBoolean(oDataRow["iacrd_ativo"])) sTexto += " (inativa)";
                    else if (!Convert.ToBoolean(oDataRow["chave_definida"])) sTexto += " (sem chave)";

                    // Tag keeps the credential ID; ElementClick and the selection below read it
                    // back with a cast.
                    AccordionControlElement objItem = new AccordionControlElement(ElementStyle.Item) { Text = sTexto, Tag = iID };
                    accordionControlElement_Credenciais.Elements.Add(objItem);

                    // The first row is kept as a fallback when the requested ID is not in the
                    // list, for example int.MinValue or a credential deleted elsewhere.
                    if (objPrimeiro == null) objPrimeiro = objItem;
                    if (iID == iSelecionar) objSelecionar = objItem;
                }
                accordionControl_Menu.EndUpdate();

                if (objSelecionar == null) objSelecionar = objPrimeiro;

                // Closed before opening the credential, because Abrir_Credencial and
                // Nova_Credencial work without this connection.
                objConexao.Fechar();
                Trabalho.Descansar();

                // An empty list leaves the screen on a blank new credential.
                if (objSelecionar == null)
                    Nova_Credencial();
                else
                {
                    accordionControl_Menu.SelectedElement = objSelecionar;
                    Abrir_Credencial((int)objSelecionar.Tag);
                }
            }
            catch (Exception oExcecao)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(oExcecao);
            }
            finally
            {
                Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        private void AccordionControl_Menu_ElementClick(object sender, ElementClickEventArgs e)
        {
            // Group headers, including the Credenciais parent, and items without an ID are
            // ignored.
            if (e.Element.Style != ElementStyle.Item || e.Element.Tag == null) return;

            int iID = Convert.ToInt32(e.Element.Tag);
            // Clicking the credential already open does nothing, so there is no needless discard
            // prompt.
            if (myCredencial != null && myCredencial.ID == iID) return;

            if (!Pode_Descartar())
            {
                // Marking the click handled keeps the accordion from processing it as a new
                // selection while the unsaved credential stays on screen.
                e.Handled = true;
                return;
            }
            Abrir_Credencial(iID);
        }

        private void Abrir_Credencial(int iID)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                clsIA_Credencial objCredencial = new clsIA_Credencial(Sessao.Sessao_Atual, objConexao);
                objCredencial.ID = iID;
                // When the record no longer exists, the user is warned and myCredencial, myAcessos
                // and the editors keep the previous credential.
                if (!objCredencial.Carregar())
                {
                    Trabalho.Descansar();
                    Mensagem.Exibir_Aviso("A credencial não existe mais. Ela foi excluída por outro usuário.", this);
                    return;
                }

                // Read on the same connection before it closes.
                System.Collections.Generic.List<clsIA_Credencial_Acesso> oAcessos = objCredencial.Listar_Acessos();

                objConexao.Fechar();

                // State is replaced only after both reads succeed, so an exception leaves the
                // previous credential intact on screen.
                myCredencial = objCredencial;
                myAcessos.Clear();
                foreach (clsIA_Credencial_Acesso oAcesso in oAcessos) myAcessos.Add(oAcesso);

                // Also clears myAlterado, so a freshly opened credential counts as unchanged.
                Preencher_Tela();
            }
            catch (Exception oExcecao)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro(oExcecao);
            }
            finally
            {
                Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        private void Nova_Credencial()
        {
            // Null marks the screen as new. Preencher_Tela then disables Excluir, and Salvar
            // leaves the ID unset.
            myCredencial = null;
            myAcessos.Clear();
            accordionControl_Menu.SelectedElement = null;

            Preencher_Tela();
            textEdit_Nome.Focus();
        }

        private void Preencher_Tela()
        {
            // Blocks Marcar_Alterado and the provider-change handler while editors are filled. The
            // finally restores it even if filling throws, and myAlterado is reset only after that.
            myCarregando = true;
            try
            {
                labelControl_Titulo.Text = (myCredencial == null) ? "Nova credencial" : myCredencial.Nome;

                textEdit_Nome.Text = (myCredencial == null) ? string.Empty : myCredencial.Nome;
                // A new credential defaults to active and to the first provider code.
                toggleSwitch_Ativo.EditValue = (myCredencial == null || myCredencial.Ativo);
                Selecionar_Provedor((myCredencial == null) ? "claude" : myCredencial.Provedor);

                // A chave nunca volta do banco: o campo volta vazio e os indicadores dizem
                // se há uma chave gravada.
                textEdit_Chave.Text = string.Empty;
                // The remove checkbox starts cleared, so a stored key is kept unless the user
                // checks it again.
                checkEdit_Remover_Chave.Checked = false;

                // The model list is filled only by a successful Testar. Until then the combo shows
                // just the saved model text.
                comboBoxEdit_Modelo.Properties.Items.Clear();
                comboBoxEdit_Modelo.Text = (myCredencial == null) ? string.Empty : myCredencial.Modelo;

                memoEdit_Teste.Text = string.Empty;

                simpleButton_Excluir.Enabled = (myCredencial != null);

                // Runs last so the key label and enabled states reflect the loaded credential and
                // the empty key field.
                Ajustar_Chave();
            }
            finally
            {
                myCarregando = false;
            }
            myAlterado = false;
        }

        /// <summary>
        /// Seleciona o provedor pelo código gravado no banco. Um código desconhecido entra na
        /// lista, porque o registro já gravado precisa continuar legível.
        /// </summary>
        private void Selecionar_Provedor(string sProvedor)
        {
            // The lookup is trimmed and case-insensitive against known codes: "Claude " gives
            // index 0. An unknown code such as "x" is then searched as item text, which finds it
            // if an earlier load already appended it.
            int iIndice = Array.IndexOf(cntProvedores, (sProvedor ?? string.Empty).Trim().ToLowerInvariant());
            if (iIndice < 0) iIndice = comboBoxEdit_Provedor.Properties.Items.IndexOf(sProvedor);
            if (iIndice < 0)
            {
                // An appended item gets an index at or beyond cntProvedores.Length, so
                // Provedor_Selecionado returns its text as the code and the record saves back
                // unchanged.
                comboBoxEdit_Provedor.Properties.Items.Add(sProvedor);
                iIndice = comboBoxEdit_Provedor.Properties.Items.Count - 1;
            }
            comboBoxEdit_Provedor.SelectedIndex = iIndice;
        }

        private string Provedor_Selecionado()
        {
            int iIndice = comboBoxEdit_Provedor.SelectedIndex;
            // Nothing selected yields an empty code, which Salvar rejects before touching the
            // database.
            if (iIndice < 0) return string.Empty;
            if (iIndice < cntProvedores.Length) return cntProvedores[iIndice];
            return comboBoxEdit_Provedor.Properties.Items[iIndice].ToString();
        }

        #endregion

        #region Acessos (grupos e usuários)

        private void Adicionar_Acessos()
        {
            System.Collections.Generic.List<clsUsrGrpSelecionado_EventArgs> oSelecionados;
            // Returns false when the picker is cancelled. On true, oSelecionados holds the chosen
            // groups and users.
            if (!CALTARIXFormularios.CALTARIX_Exibir_Buscar_Usuarios_Grupos(
                    true, false, uscListagem_Usuarios_Grupos_Grid.eTipoBusca.Comercial, out oSelecionados))
                return;

            foreach (clsUsrGrpSelecionado_EventArgs oSelecionado in oSelecionados)
            {
                clsIA_Credencial_Acesso objAcesso = new clsIA_Credencial_Acesso(Sessao.Sessao_Atual);
                // A selection carrying a group is stored as a group even if a user is also set.
                // One with neither is skipped.
                if (oSelecionado.Grupo != null)
                {
                    objAcesso.Grupo_ID = oSelecionado.Grupo.ID;
                    objAcesso.Nome = oSelecionado.Grupo.Nome;
                }
                else if (oSelecionado.Usuario != null)
                {
                    objAcesso.Usuario_ID = oSelecionado.Usuario.ID;
                    objAcesso.Nome = oSelecionado.Usuario.Nome;
                }
                else continue;

                // Mesmo grupo ou usuário não é repetido na lista.
                bool bExiste = false;
                // Mesmo_Alvo decides duplicates. Items added earlier in this same loop are already
                // in myAcessos, so a repeated pick within one batch is dropped too.
                foreach (clsIA_Credencial_Acesso oJaNaLista in myAcessos)
                {
                    if (!oJaNaLista.Mesmo_Alvo(objAcesso)) continue;
                    bExiste = true;
                    break;
                }
                if (bExiste) continue;

                myAcessos.Add(objAcesso);
                // Marked per added item. When every pick was a duplicate, the screen stays
                // unchanged.
                Marcar_Alterado();
            }
        }

        private void Remover_Acesso()
        {
            // With an empty grid or no focused row, the cast yields null and nothing is removed.
            clsIA_Credencial_Acesso oSelecionado = gridView_Acessos.GetFocusedRow() as clsIA_Credencial_Acesso;
            if (oSelecionado == null) return;

            myAcessos.Remove(oSelecionado);
            Marcar_Alterado();
        }

        #endregion

        #region Credencial

        private void Marcar_Alterado()
        {
            if (!myCarregando) myAlterado = true;
        }

        private void Ajustar_Chave()
        {
            // Only a saved credential with a stored key can have that key removed. For a new
            // credential the checkbox stays disabled.
            bool bJa_Definida = (myCredencial != null && myCredencial.Chave_Definida);

            checkEdit_Remover_Chave.Enabled = bJa_Definida;
            // While removal is checked, the key field is disabled so a typed key and a removal
            // cannot both be requested.
            textEdit_Chave.Enabled = !checkEdit_Remover_Chave.Checked;

            // The label follows this priority: removal, then a typed key (replace or first save),
            // then a stored key, then no key.
            if (checkEdit_Remover_Chave.Checked)
                labelControl_Chave_Situacao.Text = "será removida ao salvar";
            else if (textEdit_Chave.Text.Length > 0)
                labelControl_Chave_Situacao.Text = bJa_Definida ? "será trocada ao salvar" : "será gravada ao salvar";
            else if (bJa_Definida)
                labelControl_Chave_Situacao.Text = "chave definida";
            else
                labelControl_Chave_Situacao.Text = "sem chave";
        }

        private async System.Threading.Tasks.Task Testar()
        {
            // Testa a chave que está no campo; se o campo estiver vazio e a credencial já
            // tiver chave gravada, testa a gravada.
            string sChave = textEdit_Chave.Text.Trim();
            // With an empty field, the stored key is tested unless removal is checked; in that
            // case there is nothing to test.
            if (sChave.Length == 0 && !checkEdit_Remover_Chave.Checked
                && myCredencial != null && myCredencial.Chave_Definida)
                sChave = myCredencial.Chave;

            if (sChave.Length == 0)
            {
                Mensagem.Exibir_Aviso("Não há chave para testar. Para resolver, digite a chave de API no campo Chave.", this);
                textEdit_Chave.Focus();
                return;
            }

            // Read on the UI thread before Task.Run, because the worker must not touch controls.
            string sProvedor = Provedor_Selecionado();

            System.Collections.Generic.List<string> lstModelos = null;
            Exception oExcecao = null;
            Ocupar(true, "Consultando o provedor...");
            try
            {
                // Testar_Credencial reports failure by returning an exception, with the models in
                // the out list. The catch below handles only exceptions actually thrown from the
                // task.
                await System.Threading.Tasks.Task.Run(() =>
                {
                    System.Collections.Generic.List<string> lstRetorno;
                    oExcecao = Central_IA.Testar_Credencial(sProvedor, sChave, out lstRetorno);
                    lstModelos = lstRetorno;
                });
            }
            catch (Exception oExcecaoInesperada)
            {
                Ocupar(false, string.Empty);
                Erros.Processar_Erro_Flyout(oExcecaoInesperada, this);
                return;
            }
            // The screen is unlocked before any message box, so the result memo, which showed the
            // waiting text, can be overwritten and read.
            Ocupar(false, string.Empty);

            if (oExcecao != null)
            {
                memoEdit_Teste.Text = oExcecao.Message;
                Mensagem.Exibir_Aviso("O teste falhou. O motivo dado pelo provedor está no quadro Resultado.", this);
                return;
            }

            // A lista de modelos vem do provedor.
            string sModelo_Atual = comboBoxEdit_Modelo.Text.Trim();
            // The previous value is saved and restored rather than set to false, so a call made
            // during a load does not end that load's guard early.
            bool bCarregando = myCarregando;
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

            System.Collections.Generic.List<string> lstLinhas = new System.Collections.Generic.List<string>();
            // For example, 12 returned models give "... 12 modelos disponíveis para esta chave."
            // followed by a blank line and the 12 names.
            lstLinhas.Add(string.Format("Chave aceita pelo provedor em {0:dd/MM/yyyy HH:mm}. {1} modelos disponíveis para esta chave.",
                                        DateTime.Now, lstModelos.Count));

            // An empty model asks the user to choose one. Otherwise the current model is matched
            // case-insensitively against the returned list, and a miss adds a warning line.
            if (sModelo_Atual.Length == 0)
                lstLinhas.Add("Escolha o modelo padrão na lista do campo Modelo.");
            else if (!System.Linq.Enumerable.Any(lstModelos, m => string.Equals(m, sModelo_Atual, StringComparison.OrdinalIgnoreCase)))
                lstLinhas.Add("O modelo padrão " + sModelo_Atual + " não está na lista do provedor. Ele pode ter sido aposentado. Para resolver, escolha outro modelo na lista do campo Modelo.");

            lstLinhas.Add(string.Empty);
            lstLinhas.AddRange(lstModelos);
            memoEdit_Teste.Text = string.Join(Environment.NewLine, lstLinhas);
        }

        /// <summary>
        /// Manda a instrução e a pergunta para o provedor usando a credencial da tela e mostra
        /// a resposta. "Perguntar como eu" deixa o motor escolher a credencial do próprio
        /// usuário.
        /// </summary>
        private async System.Threading.Tasks.Task Perguntar()
        {
            if (memoEdit_Pergunta.Text.Trim().Length == 0)
            {
                Mensagem.Exibir_Aviso("Digite a pergunta.", this);
                memoEdit_Pergunta.Focus();
                return;
            }

            // Read once, so the branch below and the later call agree even if the checkbox changes
            // while waiting.
            bool bComo_Usuario = checkEdit_Como_Usuario.Checked;
            clsIA_Credencial objCredencial = null;
            if (!bComo_Usuario)
            {
                string sChave = textEdit_Chave.Text.Trim();
                // Same key fallback as Testar: the typed key, else the stored key unless removal
                // is checked.
                if (sChave.Length == 0 && !checkEdit_Remover_Chave.Checked
                    && myCredencial != null && myCredencial.Chave_Definida)
                    sChave = myCredencial.Chave;

                if (sChave.Length == 0)
                {
                    Mensagem.Exibir_Aviso("Não há chave para perguntar. Para resolver, digite a chave de API no campo Chave.", this);
                    textEdit_Chave.Focus();
                    return;
                }
                // A model is required only when the screen's credential is used. In "as me" mode
                // the engine picks the credential, and these checks are skipped.
                if (comboBoxEdit_Modelo.Text.Trim().Length == 0)
                {
                    Mensagem.Exibir_Aviso("Escolha o modelo. Para ver a lista, clique em Testar.", this);
                    comboBoxEdit_Modelo.Focus();
                    return;
                }

                // A temporary credential built from the editors, including unsaved changes. It
                // carries the saved ID when one exists and is never written to the database here.
                objCredencial = new clsIA_Credencial(Sessao.Sessao_Atual);
                if (myCredencial != null) objCredencial.ID = myCredencial.ID;
                objCredencial.Provedor = Provedor_Selecionado();
                objCredencial.Modelo = comboBoxEdit_Modelo.Text.Trim();
                objCredencial.Chave = sChave;
            }

            // Captured on the UI thread, because the Task.Run lambdas must not read controls.
            string sInstrucao = memoEdit_Instrucao.Text;
            string sPergunta = memoEdit_Pergunta.Text;

            Ocupar(true, "Aguardando a resposta do modelo...");

            Resposta_IA objResposta;
            try
            {
                if (bComo_Usuario)
                    objResposta = await System.Threading.Tasks.Task.Run(() =>
                        Nucleo_IA.Perguntar(sInstrucao, sPergunta, cntOrigem_Experimentar_Usuario, cntMax_Tokens_Experimentar, string.Empty));
                else
                    objResposta = await System.Threading.Tasks.Task.Run(() =>
                        Nucleo_IA.Perguntar(objCredencial, string.Empty, sInstrucao, sPergunta, cntOrigem_Experimentar, cntMax_Tokens_Experimentar, string.Empty));
            }
            catch (Exception oExcecao)
            {
                Ocupar(false, string.Empty);
                Erros.Processar_Erro_Flyout(oExcecao, this);
                return;
            }
            Ocupar(false, string.Empty);

            System.Collections.Generic.List<string> lstLinhas = new System.Collections.Generic.List<string>();
            // Either count equal to int.MinValue means the provider did not report it, and the
            // text says so instead of printing the sentinel.
            string sTokens = (objResposta.Tokens_Entrada == int.MinValue || objResposta.Tokens_Saida == int.MinValue)
                ? "tokens não informados pelo provedor"
                : string.Format("{0} tokens de entrada e {1} de saída", objResposta.Tokens_Entrada, objResposta.Tokens_Saida);

            // The chosen-credential line appears only when the response names a credential.
            if (objResposta.Credencial_Nome.Length > 0)
                lstLinhas.Add("Credencial escolhida para o seu usuário: " + objResposta.Credencial_Nome + " (" + objResposta.Credencial_Via + ").");

            // There are three outcomes: not sent, with the reason from Erro; sent and successful,
            // with model, time, tokens, optional notice and text; sent but failed, with time and
            // reason. Duracao_Ms 2345 shows as 2.3 s, with the culture's decimal separator.
            if (!objResposta.Enviada)
            {
                lstLinhas.Add("A pergunta não foi enviada ao provedor. Motivo:");
                lstLinhas.Add(objResposta.Erro);
            }
            else if (objResposta.Sucesso)
            {
                lstLinhas.Add(string.Format("Resposta de {0} em {1:0.0} s, {2}.",
                                            objResposta.Modelo, objResposta.Duracao_Ms / 1000d, sTokens));
                if (objResposta.Aviso.Length > 0) lstLinhas.Add(objResposta.Aviso);
                lstLinhas.Add(string.Empty);
                lstLinhas.Add(objResposta.Texto);
            }
            else
            {
                lstLinhas.Add(string.Format("A pergunta falhou depois de {0:0.0} s. Motivo:", objResposta.Duracao_Ms / 1000d));
                lstLinhas.Add(objResposta.Erro);
                if (objResposta.Aviso.Length > 0) lstLinhas.Add(objResposta.Aviso);
            }
            memoEdit_Teste.Text = string.Join(Environment.NewLine, lstLinhas);

            // The memo is filled first, so the warning can point to it. Success shows no message
            // box.
            if (!objResposta.Enviada)
                Mensagem.Exibir_Aviso("A pergunta não foi enviada. O motivo está no quadro Resultado.", this);
            else if (!objResposta.Sucesso)
                Mensagem.Exibir_Aviso("A pergunta falhou. O motivo dado pelo provedor está no quadro Resultado.", this);
        }

        /// <summary>
        /// Bloqueia a tela enquanto o provedor responde e espelha a espera no cursor.
        /// </summary>
        private void Ocupar(bool bOcupado, string sSituacao)
        {
            // Everything except the result group is disabled. The result stays readable, and no
            // second call can start.
            myOcupado = bOcupado;
            panelControl_Topo.Enabled = !bOcupado;
            accordionControl_Menu.Enabled = !bOcupado;
            groupControl_Credencial.Enabled = !bOcupado;
            groupControl_Experimentar.Enabled = !bOcupado;
            groupControl_Acesso.Enabled = !bOcupado;
            UseWaitCursor = bOcupado;

            if (bOcupado)
            {
                // The status text goes into the result memo and that group is scrolled into view.
                // Ocupar(false) leaves the memo as it is for the caller to overwrite.
                memoEdit_Teste.Text = sSituacao;
                xtraScrollableControl_Central.ScrollControlIntoView(groupControl_Teste);
            }
        }

        private void Salvar()
        {
            string sProvedor = Provedor_Selecionado();

            // Validation happens before any connection is opened. The model may be empty and is
            // saved as it is.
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

                clsIA_Credencial objCredencial = new clsIA_Credencial(Sessao.Sessao_Atual, objConexao);
                if (myCredencial != null) objCredencial.ID = myCredencial.ID;
                objCredencial.Nome = textEdit_Nome.Text.Trim();
                objCredencial.Provedor = sProvedor;
                objCredencial.Modelo = comboBoxEdit_Modelo.Text.Trim();
                objCredencial.Ativo = Convert.ToBoolean(toggleSwitch_Ativo.EditValue);

                // Key choice: removal saves an empty key, a typed key replaces the stored one, and
                // an empty field re-sends the stored key. For a new credential with no typed key,
                // Chave is left unassigned.
                if (checkEdit_Remover_Chave.Checked)
                    objCredencial.Chave = string.Empty;
                else if (textEdit_Chave.Text.Trim().Length > 0)
                    objCredencial.Chave = textEdit_Chave.Text.Trim();
                else if (myCredencial != null && myCredencial.Chave_Definida)
                    objCredencial.Chave = myCredencial.Chave; // chave vazia não se perde

                // A new List is passed, so the service receives a snapshot of the grid's items,
                // not the bound BindingList itself.
                Exception oExcecao = Central_IA.Salvar_Credencial(objCredencial, new System.Collections.Generic.List<clsIA_Credencial_Acesso>(myAcessos), objConexao);
                objConexao.Fechar();

                if (oExcecao != null)
                {
                    Trabalho.Descansar();
                    Erros.Processar_Erro_Flyout(oExcecao, this);
                    return;
                }

                // The ID is read after Salvar_Credencial. The reload selects the saved credential
                // when that call has assigned the ID; otherwise the first item opens.
                myAlterado = false;
                Trabalho.Descansar();
                Carregar_Credenciais(objCredencial.ID);
            }
            catch (Exception oExcecao)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro_Flyout(oExcecao, this);
            }
            finally
            {
                Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        private void Excluir()
        {
            // A new, unsaved credential has nothing to delete; the button is also disabled in that
            // state.
            if (myCredencial == null) return;

            if (Mensagem.Exibir_Pergunta_Sim_Nao(
                    "Excluir a credencial \"" + myCredencial.Nome + "\"? A chave gravada nela será apagada. Para só tirar de uso, desative a credencial.", this)
                != System.Windows.Forms.DialogResult.Yes)
                return;

            ConexaoSqlClient objConexao = null;
            try
            {
                Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                Exception oExcecao = Central_IA.Excluir_Credencial(myCredencial.ID, objConexao);
                objConexao.Fechar();

                if (oExcecao != null)
                {
                    Trabalho.Descansar();
                    Erros.Processar_Erro_Flyout(oExcecao, this);
                    return;
                }

                // Cleared before the reload so a deleted credential's unsaved edits cannot trigger
                // a discard prompt later.
                myAlterado = false;
                Trabalho.Descansar();
                // No preferred ID, so the first remaining credential opens, or a blank new one
                // when none are left.
                Carregar_Credenciais(int.MinValue);
            }
            catch (Exception oExcecao)
            {
                Trabalho.Descansar();
                Erros.Processar_Erro_Flyout(oExcecao, this);
            }
            finally
            {
                Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Confirma o descarte das alterações não salvas.
        /// </summary>
        private bool Pode_Descartar()
        {
            // Without unsaved changes, navigation proceeds with no prompt. Otherwise only a Yes
            // answer allows it.
            if (!myAlterado) return true;

            return Mensagem.Exibir_Pergunta_Sim_Nao("Há alterações não salvas nesta credencial. Descartar?", this)
                   == System.Windows.Forms.DialogResult.Yes;
        }

        #endregion
    }
}

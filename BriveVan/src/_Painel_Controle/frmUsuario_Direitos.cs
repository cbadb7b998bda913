// Written from its callers (no part holds it): frmManutencao_Usuarios_Grupos and
// Manutencao_Usuarios/uscManutencao_Usuarios_Grupos_Sintetico ("Administrar Acessos") set Usuario or Grupo,
// call Carregar and show it as a dialog; on OK they reload the main menu. It shows the menus and the security
// directives the user or group may reach, checked where it has access, and grants or revokes the changed ones
// with the Objetos classes' own calls (Possui_Acesso / Conceder_Acesso / Excluir_Acesso), as the rights panels
// of Direitos_Usuario_Grupo read the menu schemas and the directives.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using static BriveVan.Util;

namespace BriveVan._Painel_Controle
{
    /// <summary>
    /// Works in two steps. Carregar snapshots the current access of every menu and directive, and
    /// Salvar writes only the entries whose check state differs from that snapshot. Usuario takes
    /// precedence whenever it is set; otherwise Grupo must be set before Carregar or Salvar runs.
    /// </summary>
    public class frmUsuario_Direitos : XtraForm
    {
        public clsUsuario Usuario { get; set; }
        public clsGrupo Grupo { get; set; }

        private readonly TreeView treeView_Menus = new TreeView { CheckBoxes = true, Dock = DockStyle.Fill, Name = "treeView_Menus" };
        private readonly CheckedListBox checkedListBox_Diretivas = new CheckedListBox { CheckOnClick = true, Dock = DockStyle.Fill, Name = "checkedListBox_Diretivas" };
        // Access as loaded, so Salvar only touches what was changed
        private readonly Dictionary<TreeNode, bool> myMenus_Carregados = new Dictionary<TreeNode, bool>();
        /// <summary>
        /// A list rather than a dictionary because Salvar pairs entry i with checkedListBox item i;
        /// both are appended in the same loop, so their order must stay aligned.
        /// </summary>
        private readonly List<KeyValuePair<clsDiretiva, bool>> myDiretivas_Carregadas = new List<KeyValuePair<clsDiretiva, bool>>();

        /// <summary>
        /// Parsed in this order and shown before the additional schemas, so their tree nodes always
        /// come first.
        /// </summary>
        private static readonly string[] myEsquemas = { "10000000-0000-0000-0000-000000000000", "20000000-0000-0000-0000-000000000000",
                                                        "00000000-0000-0000-0000-000000000000", "30000000-0000-0000-0000-000000000000" };

        public frmUsuario_Direitos()
        {
            TabControl tabControl = new TabControl { Dock = DockStyle.Fill, Name = "tabControl_Direitos" };
            TabPage tabPage_Menu = new TabPage("Menu de Acessos");
            tabPage_Menu.Controls.Add(treeView_Menus);
            TabPage tabPage_Diretivas = new TabPage("Diretivas de Segurança");
            tabPage_Diretivas.Controls.Add(checkedListBox_Diretivas);
            tabControl.TabPages.Add(tabPage_Menu);
            tabControl.TabPages.Add(tabPage_Diretivas);
            Controls.Add(tabControl);
            ClientSize = new Size(640, 560);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Direitos de Acesso";
            // Salvar is referenced only here, so saving happens only through what this extension
            // call wires to the Salvar option.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar);
        }

        /// <summary>Loads the menu tree and the directives, checked where the user or group has access.</summary>
        public void Carregar()
        {
            // Clearing the view and both snapshots lets Carregar run again without Salvar acting
            // on nodes or items from an earlier load.
            treeView_Menus.Nodes.Clear();
            checkedListBox_Diretivas.Items.Clear();
            myMenus_Carregados.Clear();
            myDiretivas_Carregadas.Clear();
            // Grupo?.ID only protects the title; the group branch below dereferences Grupo
            // directly.
            Text = Usuario != null ? $"Direitos de Acesso - Usuário {Usuario.ID}" : $"Direitos de Acesso - Grupo {Grupo?.ID}";

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                // Method groups bound once to either a user or a group object, so the loading code
                // never branches on which one it is. The delegate type picks the clsMenu or
                // clsDiretiva overload of Possui_Acesso.
                Func<clsMenu, bool> Possui_Menu;
                Func<clsDiretiva, bool> Possui_Diretiva;
                if (Usuario != null)
                {
                    // A fresh object holding only the ID, bound to this connection, so the access
                    // queries run on objConexao.
                    clsUsuario objUsuario = new clsUsuario(Sessao.Sessao_Atual, objConexao) { ID = Usuario.ID };
                    Possui_Menu = objUsuario.Possui_Acesso;
                    Possui_Diretiva = objUsuario.Possui_Acesso;
                }
                else
                {
                    clsGrupo objGrupo = new clsGrupo(Sessao.Sessao_Atual, objConexao) { ID = Grupo.ID };
                    Possui_Menu = objGrupo.Possui_Acesso;
                    Possui_Diretiva = objGrupo.Possui_Acesso;
                }

                // The fixed schemas, then the additional ones
                List<Guid> listEsquemas = new List<Guid>();
                foreach (string sID in myEsquemas) listEsquemas.Add(Guid.Parse(sID));
                Stored_Procedure objAdicionais = new Stored_Procedure("sp_EVRANO_mdiPrincipal_Inicializar_TreeList_Adicionais");
                objConexao.Carregar_Stored_Procedure(objAdicionais, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                // Each row's menes_id is parsed as a Guid; a malformed value throws and ends the
                // load in the catch below.
                foreach (DataRow dr in objAdicionais.Retorno_DataSet.Tables[0].Rows) listEsquemas.Add(Guid.Parse(dr["menes_id"].ToString()));

                foreach (Guid gEsquema in listEsquemas)
                {
                    clsMenu_Esquema objEsquema = new clsMenu_Esquema(Sessao.Sessao_Atual, objConexao) { ID = gEsquema };
                    // A schema that fails to load is skipped and gets no node.
                    if (!objEsquema.Carregar()) continue;
                    TreeNode objNode_Esquema = treeView_Menus.Nodes.Add(objEsquema.Nome);
                    foreach (clsMenu objMenu in objEsquema.Menus) Carregar_Menu(objNode_Esquema.Nodes, objMenu, Possui_Menu);
                    objNode_Esquema.Expand();
                }

                Stored_Procedure objDiretivas = new Stored_Procedure("sp_uscDireitos_Diretivas_Atualizar_Grid");
                System.Globalization.CultureInfo objCultura = System.Threading.Thread.CurrentThread.CurrentUICulture;
                // Sends the parent culture's name when there is one, e.g. pt-BR gives "pt". A
                // neutral culture such as pt has the invariant culture as parent, whose name is
                // empty, so "pt" itself is sent.
                objDiretivas.Adicionar_Parametro("@awrmc_cultu_id", SqlDbType.VarChar, objCultura.Parent.ToString() != string.Empty ? objCultura.Parent.ToString() : objCultura.ToString());
                objConexao.Carregar_Stored_Procedure(objDiretivas);
                foreach (DataRow dr in objDiretivas.Retorno_DataSet.Tables[0].Rows)
                {
                    clsDiretiva objDiretiva = new clsDiretiva(Sessao.Sessao_Atual, objConexao) { ID = dr["diret_id"].ToString() };
                    bool bAcesso = Possui_Diretiva(objDiretiva);
                    myDiretivas_Carregadas.Add(new KeyValuePair<clsDiretiva, bool>(objDiretiva, bAcesso));
                    // The item's initial check state is the loaded access, and its index equals
                    // the matching entry in myDiretivas_Carregadas.
                    checkedListBox_Diretivas.Items.Add($"{dr["diret_nome"]} - {dr["diret_descricao"]}", bAcesso);
                }
            }
            catch (Exception ex)
            {
                // Whatever was added before the failure stays in the tree, the list and the
                // snapshots.
                new caltarixErro().CALTARIX_Processar_Erro(ex, this);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Adds one node per menu and recurses into submenus, so every menu at any depth enters the
        /// snapshot. Schema nodes are never recorded, so Salvar ignores their check boxes. TreeView
        /// does not cascade checks, so each menu is granted or revoked on its own.
        /// </summary>
        private void Carregar_Menu(TreeNodeCollection objNodes, clsMenu objMenu, Func<clsMenu, bool> Possui_Menu)
        {
            string sNome;
            // Looks up the name for the current UI culture, e.g. "en-US". If that lookup throws,
            // it falls back to "pt-BR"; a failure there too propagates to Carregar's catch.
            try { sNome = objMenu.Descricao[System.Globalization.CultureInfo.CurrentUICulture.ToString()].Nome; }
            catch { sNome = objMenu.Descricao["pt-BR"].Nome; }

            TreeNode objNode = objNodes.Add(sNome);
            objNode.Tag = objMenu;
            objNode.Checked = Possui_Menu(objMenu);
            myMenus_Carregados[objNode] = objNode.Checked;
            foreach (clsMenu objFilho in objMenu.Menus) Carregar_Menu(objNode.Nodes, objFilho, Possui_Menu);
        }

        /// <summary>
        /// Applies every change inside one transaction. On success it commits, sets OK and closes.
        /// On failure it rolls back and leaves the dialog and snapshots unchanged, so pressing save
        /// again reapplies the same changes.
        /// </summary>
        private void Salvar()
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                // Paired with Trabalho.Descansar on both the success and the failure path.
                Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                objConexao.Transacao_Begin();
                // One log parameter object shared by every directive grant and revoke; the menu
                // calls take none.
                clsCALTARIX_Evento_Params_Simples objLog = new clsCALTARIX_Evento_Params_Simples("BriveVan._Painel_Controle.frmUsuario_Direitos.Salvar()", "");
                clsUsuario objUsuario = null;
                clsGrupo objGrupo = null;
                if (Usuario != null)
                {
                    objUsuario = new clsUsuario(Sessao.Sessao_Atual, objConexao) { ID = Usuario.ID };
                    objUsuario.Carregar();
                }
                else
                {
                    objGrupo = new clsGrupo(Sessao.Sessao_Atual, objConexao) { ID = Grupo.ID };
                    objGrupo.Carregar();
                }

                foreach (KeyValuePair<TreeNode, bool> item in myMenus_Carregados)
                {
                    // Unchanged entries are skipped. A menu loaded true and still checked makes no
                    // call, while one loaded false and now checked gets Conceder_Acesso.
                    if (item.Key.Checked == item.Value) continue;
                    clsMenu objMenu = (clsMenu)item.Key.Tag;
                    if (item.Key.Checked) { if (objUsuario != null) objUsuario.Conceder_Acesso(objMenu); else objGrupo.Conceder_Acesso(objMenu); }
                    else { if (objUsuario != null) objUsuario.Excluir_Acesso(objMenu); else objGrupo.Excluir_Acesso(objMenu); }
                }

                for (int i = 0; i < myDiretivas_Carregadas.Count; i++)
                {
                    bool bMarcado = checkedListBox_Diretivas.GetItemChecked(i);
                    if (bMarcado == myDiretivas_Carregadas[i].Value) continue;
                    // A new object on the transaction's connection, since the one in the snapshot
                    // is bound to Carregar's connection, which is already closed.
                    clsDiretiva objDiretiva = new clsDiretiva(Sessao.Sessao_Atual, objConexao) { ID = myDiretivas_Carregadas[i].Key.ID };
                    objDiretiva.Carregar();
                    if (bMarcado) { if (objUsuario != null) objUsuario.Conceder_Acesso(objDiretiva, objLog); else objGrupo.Conceder_Acesso(objDiretiva, objLog); }
                    else { if (objUsuario != null) objUsuario.Excluir_Acesso(objDiretiva, objLog); else objGrupo.Excluir_Acesso(objDiretiva, objLog); }
                }

                // Committing before setting DialogResult means a caller reacting to OK sees the
                // rights already stored.
                objConexao.Transacao_Commit(false);
                Trabalho.Descansar();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Rolls back only while the transaction is still open; an exception thrown before
                // Transacao_Begin lands here with none to undo.
                if (objConexao != null && objConexao.Em_Transacao) objConexao.Transacao_Rollback();
                Trabalho.Descansar();
                Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }
    }
}

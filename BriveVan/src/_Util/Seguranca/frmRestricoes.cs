using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan._Util.Seguranca
{
    public partial class frmRestricoes : XtraForm
    {

        #region Propriedades

        internal List<clsRestricoes_Item> Itens { get; set; } // Lista que sera preenchida antes da abertura do formulario

        #endregion

        #region Atributos da classe frmRestricoes

        private bool myExiste_Item_Nao_Permitido = false;

        #endregion

        #region Construtor

        public frmRestricoes()
        {
            InitializeComponent();

            // Assinando o evento para permitir que a coluna de confirmaçao seja desabilitada
            gridView_Restricao.CustomRowCellEdit += GridView_Restricao_CustomRowCellEdit;

            // Assinando o evento para permitir a edição somente da coluna de aprovação
            gridView_Restricao.ShowingEditor += GridView_Restricao_ShowingEditor;

            // Assinando o evento de click do botão de aprovar do item
            repositoryItemButtonEdit_Aprovar_Enabled.ButtonClick += RepositoryItemButtonEdit_Aprovar_Enabled_ButtonClick;

            // Assinando o evento de Click do Botão Autorizar
            simpleButton_Autorizar.Click += SimpleButton_Autorizar_Click;

            // Evento de teclas
            KeyDown += FrmRestricoes_KeyDown;

            // Inicializando os componentes
            Inicializar_Componentes();
        }

        private void FrmRestricoes_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // With the control box hidden and KeyPreview on, Escape goes through the Fechar
                // button so it ends with the same Cancel result.
                simpleButton_Fechar.PerformClick();
            }
        }

        #endregion

        #region Eventos

        private void SimpleButton_Autorizar_Click(object sender, EventArgs e)
        {
            // Pedindo as credenciais do usuarios
            if (Util.Logon.Validar_Usuario(out clsUsuario objUsuario))
            {
                bool bAprovacoes_Concedidas = true;


                // Every item not yet approved is tried with the same user, even blocked ones,
                // so a partial failure still approves whatever this user is allowed to approve.
                // Per-item messages are discarded here and replaced by one general warning.
                foreach (clsRestricoes_Item objRestricao in Itens)
                {
                    if (objRestricao.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado)
                        continue;

                    // Autorizando o item
                    if (!Autorizar_Item(objRestricao, objUsuario, out string sMensagem_Erro))
                        bAprovacoes_Concedidas = false;
                }

                if (!bAprovacoes_Concedidas)
                {
                    Util.Mensagem.Exibir_Aviso("Ao menos uma das restrições não puderam ser autorizadas pelo usuário [" + objUsuario.Nome + "]. " +
                        "Verifique na listagem os itens que permanecem pendentes e informe ao administrador do sistema");
                }
                else
                {
                    // Only a full pass with no refusal reaches this check; any failed item keeps
                    // the dialog open with the warning above and the others it did approve stay
                    // approved.
                    Verificar_Aprovacoes();
                }
            }

            // Runs whether or not the logon succeeded; if the logon fails and leaves no user, the
            // dereference throws and the empty catch swallows it, so nothing is closed in that
            // case.
            try
            {
                // Fechando a conexao do banco
                objUsuario.Conexao.Fechar();
            }
            catch
            {
            }

            objUsuario = null;
        }

        private void GridView_Restricao_ShowingEditor(object sender, CancelEventArgs e)
        {
            GridView gridView_Restricao = (GridView)sender;

            List<string> colunas_Confirmadas_Permitidas = new List<string> {
                "Aprovar"                   // Botão para aprovar
            };

            // Cancelando a edição quando nao é coluna permitida
            e.Cancel = !(colunas_Confirmadas_Permitidas.Contains(gridView_Restricao.FocusedColumn.FieldName.ToString()));
        }

        private void RepositoryItemButtonEdit_Aprovar_Enabled_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // The button acts on the focused row, so the ID is read from the grid's "ID" column
            // and mapped back to the item in Itens, not taken from the row object.
            int ID_Restricao_Item = Convert.ToInt32(gridView_Restricao.GetFocusedRowCellValue("ID"));

            // May return null if no item has this ID; the null check in CustomRowCellEdit normally
            // keeps the button disabled for such rows.
            clsRestricoes_Item restricaoItem = Pegar_Restricao(ID_Restricao_Item);


            // Pedindo as credenciais do usuarios
            if (Util.Logon.Validar_Usuario(out clsUsuario objUsuario))
            {
                // Autorizando o item
                if (!Autorizar_Item(restricaoItem, objUsuario, out string sMensagem_Erro))
                {
                    Util.Mensagem.Exibir_Aviso(sMensagem_Erro, this);
                }
                else
                {
                    Verificar_Aprovacoes();
                }
            }

            // Same cleanup as the Autorizar button: the connection is closed even when the logon
            // was refused, with any exception ignored.
            try
            {
                // Fechando a conexao do banco
                objUsuario.Conexao.Fechar();
            }
            catch
            {
            }

            objUsuario = null;
        }

        /// <summary>
        /// Evento que lida com o habilitar e desabilitar das permissões de confirmaçao do usuario
        /// </summary>
        private void GridView_Restricao_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            // With no focused row the event is left alone, so every Aprovar cell keeps the
            // column's default editor.
            if (gridView_Restricao.FocusedRowHandle < 0)
                return;

            if (e.Column.FieldName == "Aprovar")
            {
                // One item the users cannot approve disables approval for every row, matching the
                // disabled Autorizar button in Carregar; partial approval is never offered then.
                if (myExiste_Item_Nao_Permitido)
                {
                    e.RepositoryItem = repositoryItemButtonEdit_Aprovar_Disabled;
                }
                else
                {
                    int ID_Restricao_Item = Convert.ToInt32((gridView_Restricao.GetRowCellValue(e.RowHandle, "ID")));

                    clsRestricoes_Item restricaoItem = Pegar_Restricao(ID_Restricao_Item);


                    if (restricaoItem == null)
                        e.RepositoryItem = repositoryItemButtonEdit_Aprovar_Disabled;
                    else
                    {
                        // Only pending items get the clickable button; approved items and any
                        // other state show the disabled editor, so an item cannot be approved
                        // twice from the row.
                        if (restricaoItem.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Requer_Autorizacao)
                            e.RepositoryItem = repositoryItemButtonEdit_Aprovar_Enabled;
                        else
                            e.RepositoryItem = repositoryItemButtonEdit_Aprovar_Disabled;
                    }
                }
            }
        }

        #endregion

        #region Métodos privados

        /// <summary>
        /// Linear search returning the first item with the ID, or null when none matches; IDs are
        /// expected to be unique within Itens.
        /// </summary>
        private clsRestricoes_Item Pegar_Restricao(int ID)
        {
            clsRestricoes_Item objItem = null;

            // Carregando o Item que o usuario solicitou autorizaçao
            foreach (clsRestricoes_Item objItem_Analisar in Itens)
            {
                if (objItem_Analisar.ID == ID)
                {
                    objItem = objItem_Analisar;
                    break;
                }
            }

            return objItem;
        }

        /// <summary>
        /// Inicializar Componentes
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Icone
            Icon = System.Drawing.Icon.FromHandle(CALTARIX.Resources.Icones_16.Token_1.GetHicon());

            // Desabilita a caixa de controle de fechar, minimizar e maximizar
            ControlBox = false;

            // Painel principal de mensagens
            xtraUserControl_Mensagem.Controls.Add(new uscRestricoes_Painel_Mensagem());

            // Atributos da grid
            ExtGridView.GridView_Atributos objAtributosGrid = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = true,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true
            };

            // Personalizando a grid conforme parametros
            gridView_Restricao.CALTARIX_Ajustar_UI(objAtributosGrid);

            // Atribuindo os eventos de click do botão fechar
            simpleButton_Fechar.Click += (s, e) => { DialogResult = DialogResult.Cancel; };
        }

        /// <summary>
        /// Metodo para carregar os itens aos controles
        /// </summary>
        /// <param name="sDocumento"></param>
        /// <param name="sObservacoes"></param>
        public void Carregar(string sDocumento, string sObservacoes)
        {
            // Item que nao possui direito para autorizar
            myExiste_Item_Nao_Permitido = false;

            // Must run before the grid is bound, because CustomRowCellEdit reads this flag while
            // drawing the Aprovar cells.
            foreach (clsRestricoes_Item objItem in Itens)
            {
                if (objItem.Situacao == clsRestricoes_Item.eRestricoes_Item_Tipo.Nao_Permitido)
                {
                    myExiste_Item_Nao_Permitido = true;
                    break;
                }
            }

            // E quando possui item que nao pode autorizar
            if (myExiste_Item_Nao_Permitido)
                simpleButton_Autorizar.Enabled = false;

            // Documento
            if (!sDocumento.IsNullOrWhiteSpace())
            {
                textEdit_Documento.Text = sDocumento;

                emptySpaceItem_Documento.Visibility = LayoutVisibility.Always;
                layoutControlItem_Documento.Visibility = LayoutVisibility.Always;
            }
            else
            {
                emptySpaceItem_Documento.Visibility = LayoutVisibility.Never;
                layoutControlItem_Documento.Visibility = LayoutVisibility.Never;
            }

            // Observações
            if (!sObservacoes.IsNullOrWhiteSpace())
            {
                memoEdit_Observacoes.Text = sObservacoes;
                layoutControlItem_Observacoes.Visibility = LayoutVisibility.Always;
            }
            else
            {
                layoutControlItem_Observacoes.Visibility = LayoutVisibility.Never;
            }

            // Itens must be filled before Carregar is called; the grid binds to the same list, so
            // approvals made later change the rows directly and only need RefreshDataSource.
            gridControl_Restricao.DataSource = Itens;            
        }

        /// <summary>
        /// Metodo para atualizar a situação da solicitação do item como aprovado
        /// </summary>
        private bool Autorizar_Item(clsRestricoes_Item objItem, clsUsuario objUsuario, out string sMensagem_Erro)
        {
            bool bSucesso = true;
            sMensagem_Erro = string.Empty;


            // Verificando se o usuario possui gerencia, caso nao possui nao poderá aprovar
            if (objUsuario.Possui_Nivel_Gerencia)
            {
                // Verificando o acesso a diretiva ID caso esta exista
                if (!String.IsNullOrWhiteSpace(objItem.Diretiva))
                {
                    // The directive is checked by its ID alone, built without a session; an item
                    // with an empty directive needs only the management level.
                    if (!objUsuario.Possui_Acesso(new clsDiretiva((clsSessao)null) { ID = objItem.Diretiva }))
                    {
                        sMensagem_Erro = "O usuário [" + objUsuario.Nome + "] não possui direitos necessários para autorizar a diretiva ID: " + objItem.Diretiva;

                        bSucesso = false;
                    }
                }

                // Se todas as verificações passaram
                if (bSucesso)
                {
                    // Alterando a situação para aprovada
                    objItem.Situacao = clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado;

                    // Gravando a forma que efetuou o aprovação, via dialogo do sistema
                    objItem.Modo_Autorizacao = clsRestricoes_Item.eRestricoes_Item_Modo_Autorizacao.Local_Usuario_Remoto;

                    // Carregando o ID do usuario que realizou a autorização
                    objItem.Usuario_Autorizador_ID = objUsuario.ID;

                    // A data que realizou a aprovação
                    objItem.Data_Hora_Autorizacao = objUsuario.Conexao.Pegar_Data_Servidor();

                    // Atualizando a grid
                    gridControl_Restricao.RefreshDataSource();
                }
            }
            else
            {
                sMensagem_Erro = "O usuário [" + objUsuario.Nome + "] não possui Atributo de Gerência habilitado, o que o impede de conceder autorizações.";

                bSucesso = false;
            }

            return bSucesso;
        }

        /// <summary>
        /// Metodo para verificar se todas as aprovaçoes foram concedidas, caso isso aconteça o dialogo se encerra
        /// </summary>
        private void Verificar_Aprovacoes()
        {
            bool bAprovar = true;


            // Verificando se todas as aprovações foram concedidas, caso seja devolvida ok, caso nao permanece no dialogo
            foreach (clsRestricoes_Item objItem in Itens)
            {
                // Any state other than Aprovada keeps the dialog open; an empty list counts as
                // fully approved and closes it as OK.
                if (objItem.Situacao != clsRestricoes_Item.eRestricoes_Item_Tipo.Autorizado)
                {
                    bAprovar = false;
                    break;
                }
            }

            // Liberando as aprovações das restrições
            if (bAprovar)
                DialogResult = DialogResult.OK;
        }

        #endregion
    }
}

/*
 * Lets the user view and edit which users and groups may record against one production operation,
 * identified by ID. Carregar reads the operation's user and group links, loads each clsUsuario or
 * clsGrupo and adds it to the embedded add/remove control. That control's add and remove events
 * call the handlers here, which load a clsOperacao_Fabril for the same ID and grant or revoke
 * access. ID must be set before Carregar runs or any list is edited.
 */
using static BriveVan.Util.Sessao;
using CALTARIX;
using BriveVan._Util.Seguranca;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraTab;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace BriveVan.Cadastros.Producao.Manutencao_Atividades
{
    public partial class frmAtividade_Bloqueio_Direitos : XtraForm
    {
        private XtraTabControl xtraTabControl_Direito;
        private XtraTabPage xtraTabPage_Direito;
        /// <summary>
        /// Both queries and both handlers key on this value, so callers must set it before calling
        /// Carregar.
        /// </summary>
        public int ID { get; set; } = int.MinValue;

        private uscAdicionar_Remover_Usuario_Grupo myUscAdicionar_Remover_Usuario_Grupo = new uscAdicionar_Remover_Usuario_Grupo();

        #region Eventos

        public frmAtividade_Bloqueio_Direitos()
        {
            InitializeComponent();

            // The handlers are subscribed before the control is placed on the tab, so each add or
            // remove the user makes goes to the database handlers.
            myUscAdicionar_Remover_Usuario_Grupo.CALTARIX_Adicionar += CALTARIX_Adicionar;
            myUscAdicionar_Remover_Usuario_Grupo.CALTARIX_Remover += CALTARIX_Remover;

            Inicializar_Componentes();
        }

        #endregion

        #region Método de Tela

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);

            this.Icon = System.Drawing.Icon.FromHandle(CALTARIX.Resources.Icones_48.Token_1.GetHicon());

            // Clearing first leaves the user/group control as the page's only child.
            xtraTabPage_Direito.Controls.Clear();
            xtraTabPage_Direito.Controls.Add(myUscAdicionar_Remover_Usuario_Grupo);

        }

        #endregion

        #region Métodos de manutenção

        public void Carregar()
        {
            var myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            StringBuilder mySQL = new StringBuilder();

            // The user key is decrypted with DECRYPTBYPASSPHRASE, using the operation ID cast to
            // text as the passphrase. Each resulting value becomes a clsUsuario.ID.
            mySQL.Append("SELECT CAST(DECRYPTBYPASSPHRASE(CAST(opusr_oper_id AS VARCHAR(MAX)), opusr_cuse_fkey) AS VARCHAR(MAX)) AS Usuario ");
            mySQL.Append("FROM Operations_and_Activities_User ");
            mySQL.Append($"WHERE opusr_oper_id = '{ID}'");

            DataSet myDataSet = myConexao.Carregar_DataSet(mySQL.ToString());

            foreach (DataRow myDataRow in myDataSet.Tables[0].Rows)
            {
                clsUsuario myUsuario = new clsUsuario(myConexao);
                myUsuario.ID = myDataRow["Usuario"].ToString();
                myUsuario.Carregar();
                myUscAdicionar_Remover_Usuario_Grupo.Adicionar(myUsuario);
            }

            mySQL = new StringBuilder();

            // Groups follow the same pattern, but the decrypted value is cast to UNIQUEIDENTIFIER,
            // so Grupo arrives as GUID text before clsGrupo loads it.
            mySQL.Append("SELECT *, CAST(CAST(DECRYPTBYPASSPHRASE(CAST(opgrp_oper_id AS VARCHAR(MAX)), opgrp_cgrp_fkey) AS VARCHAR(MAX)) AS UNIQUEIDENTIFIER) AS Grupo ");
            mySQL.Append("FROM Operations_and_Activities_Group ");
            mySQL.Append($"WHERE opgrp_oper_id = '{ID}'");

            myDataSet = myConexao.Carregar_DataSet(mySQL.ToString());

            foreach (DataRow myDataRow in myDataSet.Tables[0].Rows)
            {
                clsGrupo myGrupo = new clsGrupo(Sessao_Atual, myConexao);
                myGrupo.ID = myDataRow["Grupo"].ToString();
                myGrupo.Carregar();
                myUscAdicionar_Remover_Usuario_Grupo.Adicionar(myGrupo);
            }

            // One connection serves both queries and is handed to every loaded object. It is
            // closed only after all of them are added.
            myConexao.Fechar();
        }

        /// <summary>
        /// Revokes access. If both Usuario and Grupo are set, only the user is removed. e.Sucesso
        /// becomes true only when the operation loads, and the operation's connection is closed
        /// either way.
        /// </summary>
        private void CALTARIX_Remover(object sender, AddUserGroup_EventArgs e)
        {
            var myOperacao = new clsOperacao_Fabril(Sessao_Atual, Util.Logon.String_Conexao);
            myOperacao.ID = ID;

            if (myOperacao.Carregar())
            {
                if (e.Usuario != null)
                    myOperacao.Excluir_Acesso(e.Usuario);
                else if (e.Grupo != null)
                    myOperacao.Excluir_Acesso(e.Grupo);

                e.Sucesso = true;
            }

            myOperacao.Conexao.Fechar();
        }

        /// <summary>
        /// Grants access, with the same rule as CALTARIX_Remover: the user wins over the group.
        /// e.Sucesso is true whenever the operation loads, even when neither Usuario nor Grupo was
        /// given.
        /// </summary>
        private void CALTARIX_Adicionar(object sender, AddUserGroup_EventArgs e)
        {
            var myOperacao = new clsOperacao_Fabril(Sessao_Atual, Util.Logon.String_Conexao);
            myOperacao.ID = ID;

            if (myOperacao.Carregar())
            {
                if (e.Usuario != null)
                    myOperacao.Conceder_Acesso(e.Usuario);
                else if (e.Grupo != null)
                    myOperacao.Conceder_Acesso(e.Grupo);

                e.Sucesso = true;
            }

            myOperacao.Conexao.Fechar();
        }

        #endregion

    }
}

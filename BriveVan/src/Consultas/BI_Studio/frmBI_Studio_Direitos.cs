/*
 * Edits which users and groups may open one dashboard, identified by ID. The constructor
 * subscribes to the add and remove events of the embedded user/group control, and
 * Inicializar_Componentes then places that control on the tab page. Carregar must be called after
 * ID is set; it fills the control from the Dashboard_Usuario and Dashboard_Grupo rows. Each add or
 * remove event reloads the dashboard on its own connection, grants or revokes access for the user
 * or group in the event args, and reports success through Sucesso.
 */
using System;
using System.Data;
using System.Text;
using CALTARIX;
using CALTARIX.Resources;
using BriveVan._Util.Seguranca;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using static BriveVan.Util;

namespace BriveVan.Consultas.BI_Studio
{
    public partial class frmBI_Studio_Direitos : XtraForm
    {
        /// <summary>
        /// Until the caller sets it, Carregar and both handlers run with int.MinValue as the
        /// dashboard id.
        /// </summary>
        public int ID { get; set; } = int.MinValue;


        public frmBI_Studio_Direitos()
        {
            InitializeComponent();

            // Both handlers are attached before the control is shown, so every add or remove the
            // user makes reaches this form.
            this.myUscAdicionar_Remover_Usuario_Grupo.CALTARIX_Adicionar += CALTARIX_Adicionar;
            this.myUscAdicionar_Remover_Usuario_Grupo.CALTARIX_Remover += CALTARIX_Remover;

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            Guidelines.Ajustar_UI_Tela_Alreraa
            (
                this
                , Tamanho_Imagem_Botao: Guidelines.eTamanho_Imagem_Botao.Imagem_16
                , Tipo_Acao_Desistencia: Guidelines.eTipo_Acao_Desistencia.Fechar
                , actionDesistencia: new Action(() => { this.Close(); })
            );

            base.Icon = System.Drawing.Icon.FromHandle(CALTARIX.Resources.Icones_48.Token_1.GetHicon());

            // Clearing first leaves the user/group control as the page's only child.
            this.xtraTabPage_Direito.Controls.Clear();
            this.xtraTabPage_Direito.Controls.Add(this.myUscAdicionar_Remover_Usuario_Grupo);
        }

        public void Carregar()
        {
            // This one connection serves both queries and every clsUsuario and clsGrupo loaded
            // below, and it is closed once, after both loops.
            ConexaoSqlClient myConexao = new ConexaoSqlClient(Logon.String_Conexao);
            StringBuilder myStringBuilder = new StringBuilder();

            // The user key in dasus_cuse_fkey is decrypted by SQL Server with the dashboard id, as
            // text, as the passphrase, and is returned as the Usuario column.
            myStringBuilder.Append("SELECT CAST(DECRYPTBYPASSPHRASE(CAST(dasus_dashb_id AS VARCHAR(MAX)), dasus_cuse_fkey) AS VARCHAR(MAX)) AS Usuario ");
            myStringBuilder.Append("FROM Dashboard_Usuario ");
            myStringBuilder.Append(string.Format("WHERE dasus_dashb_id = '{0}'", this.ID));

            DataSet myDataSet = myConexao.Carregar_DataSet(myStringBuilder.ToString());

            foreach (DataRow iDataRow in myDataSet.Tables[0].Rows)
            {
                // Each row builds a user on the shared connection and loads it by its decrypted
                // key before it is handed to the control.
                clsUsuario myUsuario = new clsUsuario(myConexao);
                myUsuario.ID = iDataRow["Usuario"].ToString();
                myUsuario.Carregar();

                this.myUscAdicionar_Remover_Usuario_Grupo.Adicionar(myUsuario);
            }

            myStringBuilder = new StringBuilder();
            // The group key is decrypted the same way and then cast to uniqueidentifier, so Grupo
            // holds GUID text once ToString is applied.
            myStringBuilder.Append("SELECT *, CAST(CAST(DECRYPTBYPASSPHRASE(CAST(dasgr_dashb_id AS VARCHAR(MAX)), dasgr_cgrp_fkey) AS VARCHAR(MAX)) AS UNIQUEIDENTIFIER) AS Grupo ");
            myStringBuilder.Append("FROM Dashboard_Grupo ");
            myStringBuilder.Append(string.Format("WHERE dasgr_dashb_id = '{0}'", this.ID));

            myDataSet = myConexao.Carregar_DataSet(myStringBuilder.ToString());

            foreach (DataRow iDataRow in myDataSet.Tables[0].Rows)
            {
                clsGrupo myGrupo = new clsGrupo(Util.Sessao.Sessao_Atual, myConexao);
                myGrupo.ID = iDataRow["Grupo"].ToString();
                myGrupo.Carregar();

                this.myUscAdicionar_Remover_Usuario_Grupo.Adicionar(myGrupo);
            }

            myConexao.Fechar();
        }


        /// <summary>
        /// Revokes access when the control removes an entry. Sucesso becomes true whenever the
        /// dashboard loads, even if neither Usuario nor Grupo is set. If both are set, only the
        /// user is revoked, because Usuario is checked first.
        /// </summary>
        private void CALTARIX_Remover(object sender, AddUserGroup_EventArgs e)
        {
            clsDashboard myDashboard = new clsDashboard(Sessao.Sessao_Atual, Logon.String_Conexao);
            myDashboard.ID = ID;

            if (myDashboard.Carregar())
            {
                if (e.Usuario != null)
                {
                    myDashboard.Excluir_Acesso(e.Usuario);
                }
                else if (e.Grupo != null)
                {
                    myDashboard.Excluir_Acesso(e.Grupo);
                }

                e.Sucesso = true;
            }

            myDashboard.Conexao.Fechar();
        }

        /// <summary>
        /// Mirrors CALTARIX_Remover but grants access instead, with the same user-first order and
        /// the same rule for setting Sucesso.
        /// </summary>
        private void CALTARIX_Adicionar(object sender, AddUserGroup_EventArgs e)
        {
            clsDashboard myDashboard = new clsDashboard(Sessao.Sessao_Atual, Logon.String_Conexao);
            myDashboard.ID = ID;

            if (myDashboard.Carregar())
            {
                if (e.Usuario != null)
                {
                    myDashboard.Conceder_Acesso(e.Usuario);
                }
                else if (e.Grupo != null)
                {
                    myDashboard.Conceder_Acesso(e.Grupo);
                }

                e.Sucesso = true;
            }

            // The dashboard's connection is closed whether or not Carregar succeeded.
            myDashboard.Conexao.Fechar();
        }
    }
}

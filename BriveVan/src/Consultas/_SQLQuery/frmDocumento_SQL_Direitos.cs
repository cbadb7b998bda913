/*
 * Shows and edits which users and groups may access one SQL query, identified by ID. The
 * constructor wires the embedded add/remove control's events to this form's handlers and hosts
 * that control in the only tab page. Carregar, called after ID is set, fills the control from the
 * query's user and group access rows. Each add or remove event opens its own clsConsulta_SQL for
 * ID, grants or revokes access for the user or group in the event arguments, and sets Sucesso only
 * when the query loads.
 */
#region Usings

using System;
using System.Data;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Objetos;
using System.Windows.Forms;
using static BriveVan.Util;
using System.Text;
using BriveVan._Util.Seguranca;
using BriveVan.Componentes;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;



#endregion Usings

namespace BriveVan.Consultas._SQLQuery
{
    public partial class frmDocumento_SQL_Direitos : DevExpress.XtraEditors.XtraForm
    {
        #region Propriedades

        /// <summary>
        /// One instance for the form's lifetime: Inicializar_Componentes places it on the page and
        /// Carregar adds entries to it.
        /// </summary>
        private uscAdicionar_Remover_Usuario_Grupo myUscAdicionar_Remover_Usuario_Grupo = new uscAdicionar_Remover_Usuario_Grupo();
        /// <summary>
        /// Read by Carregar and both handlers, so it must be set before Carregar is called.
        /// </summary>
        public String ID { get; set; } = String.Empty;

        #endregion Propriedades

        #region Construtores

        public frmDocumento_SQL_Direitos()
        {
            InitializeComponent();

            myUscAdicionar_Remover_Usuario_Grupo.CALTARIX_Adicionar += CALTARIX_Adicionar;
            myUscAdicionar_Remover_Usuario_Grupo.CALTARIX_Remover += CALTARIX_Remover;

            Inicializar_Componentes();
        }

        #endregion Construtores

        //--------------------------------------

        #region Métodos auxiliáres para os eventos de componentes 

        private void Inicializar_Componentes()
        {
            Guidelines.Ajustar_UI_Tela_Alreraa(this, Guidelines.eTamanho_Imagem_Botao.Imagem_16, Guidelines.eTipo_Acao_Desistencia.Fechar ,() =>
            {
                this.Close();
            });

            this.Icon = System.Drawing.Icon.FromHandle(CALTARIX.Resources.Icones_48.Token_1.GetHicon());

            // Clearing first leaves the user control as the page's only child.
            xtraTabPage_Direito.Controls.Clear();
            xtraTabPage_Direito.Controls.Add(myUscAdicionar_Remover_Usuario_Grupo);
        }

        #endregion Métodos auxiliáres para os eventos de componentes 

        //--------------------------------------

        #region Métodos auxiliáres
        public void Carregar()
        {

            ConexaoSqlClient myConexao = new ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);

            // Doubles each single quote so the ID stays inside the quoted literals built below; a
            // null ID stays null and concatenates as empty text.
            String myID = ID?.Replace("'", "''");
         
            StringBuilder mySQL = new StringBuilder();
            // The user key is stored encrypted with the query ID text as passphrase; the decrypted
            // text becomes the clsUsuario ID.
            mySQL.Append("SELECT CAST(DECRYPTBYPASSPHRASE(CAST(sqlus_sqlqr_id AS VARCHAR(MAX)), sqlus_cuse_fkey) AS VARCHAR(MAX)) AS Usuario ");                      
            mySQL.Append("FROM SQL_Qry_Usuario ");
            mySQL.Append("WHERE sqlus_sqlqr_id = '" + myID + "'");
            DataSet myDataSet = myConexao.Carregar_DataSet(mySQL.ToString());
            foreach (DataRow dr in myDataSet.Tables[0].Rows)
            {
                clsUsuario myObjeto = new clsUsuario(myConexao);
                myObjeto.ID = dr["Usuario"].ToString() ;

                myObjeto.Carregar();
                myUscAdicionar_Remover_Usuario_Grupo.Adicionar(myObjeto);
            }

            mySQL = new StringBuilder();
            // Same scheme for groups, but the decrypted text is cast to UNIQUEIDENTIFIER, so it
            // must be GUID text for the query to succeed.
            mySQL.Append("SELECT *, CAST(CAST(DECRYPTBYPASSPHRASE(CAST(sqlgr_sqlqr_id AS VARCHAR(MAX)), sqlgr_cgrp_fkey) AS VARCHAR(MAX)) AS UNIQUEIDENTIFIER) AS Grupo ");
            mySQL.Append("FROM SQL_Qry_Grupo ");
            mySQL.Append("WHERE sqlgr_sqlqr_id = '" + myID + "'");
            myDataSet = myConexao.Carregar_DataSet(mySQL.ToString());
            foreach (DataRow dr in myDataSet.Tables[0].Rows)
            {
                clsGrupo myObjeto = new clsGrupo(Util.Sessao.Sessao_Atual, myConexao);
                myObjeto.ID = dr["Grupo"].ToString();

                myObjeto.Carregar();
                myUscAdicionar_Remover_Usuario_Grupo.Adicionar(myObjeto);
            }

            // The one connection is passed to both queries and every clsUsuario and clsGrupo, so
            // it is closed only after all of them are loaded.
            myConexao.Fechar();
        }

        private void CALTARIX_Remover(object sender, AddUserGroup_EventArgs e)
        {
            clsConsulta_SQL myConsulta_SQL = new clsConsulta_SQL(Util.Sessao.Sessao_Atual, BriveVan.Util.Logon.String_Conexao);
            myConsulta_SQL.ID = this.ID;
            if (myConsulta_SQL.Carregar())
            {
                // Usuario wins when both are set; if both are null nothing is changed yet Sucesso
                // still becomes true.
                if (e.Usuario != null)
                {
                    myConsulta_SQL.Excluir_Acesso(e.Usuario);
                }
                else if (e.Grupo != null)
                {
                    myConsulta_SQL.Excluir_Acesso(e.Grupo);
                }

                e.Sucesso = true;
            }

            // Closed whether or not Carregar succeeded; on failure Sucesso is left as the control
            // set it.
            myConsulta_SQL.Conexao.Fechar();
        }

        /// <summary>
        /// Mirrors CALTARIX_Remover, granting instead of revoking access.
        /// </summary>
        private void CALTARIX_Adicionar(object sender, AddUserGroup_EventArgs e)
        {
            clsConsulta_SQL myConsulta_SQL = new clsConsulta_SQL(Util.Sessao.Sessao_Atual, BriveVan.Util.Logon.String_Conexao);
            myConsulta_SQL.ID = this.ID;
            if (myConsulta_SQL.Carregar())
            {
                if (e.Usuario != null)
                {
                    myConsulta_SQL.Conceder_Acesso(e.Usuario);
                }
                else if (e.Grupo != null)
                {
                    myConsulta_SQL.Conceder_Acesso(e.Grupo);
                }

                e.Sucesso = true;
            }

            myConsulta_SQL.Conexao.Fechar();
        }

        #endregion Métodos auxiliáres
    }
}

/*
 * Shows which users and groups have access to one repository pool, listing them in a user/group
 * filter grid placed inside the form's single tab. The constructor builds the designer layout and
 * then docks that grid into the tab's user control. Carregar reads the pool's user and group links
 * from the database, rebuilds each one as a full object through the same connection, and adds it
 * to the grid. Errors go to the shared error handler with this form as owner, and the connection
 * is closed at the end.
 */
using CALTARIX;
using CALTARIX.IO;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.Repositorio;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXRepositorioDrive
{
    public partial class frmDireitos : XtraForm
    {
        public frmDireitos()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because it adds the grid into
            // xtraUserControl_Usuario, which the designer creates.
            Inicializar_Componentes();
            caltarixFiltro_UsuarioGrupo_Grid.CALTARIX_Adicionou += (s, e) => {
            };
            caltarixFiltro_UsuarioGrupo_Grid.CALTARIX_Removeu += (s, e) => {
            };
        }
        #region VARIAVEIS

        private clsRepositorio_Local myRepositorio;

        #endregion

        #region FUNCOES

        /// <summary>
        /// Iniciar formulario.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);

            caltarixFiltro_UsuarioGrupo_Grid.Dock = DockStyle.Fill;
            xtraUserControl_Usuario.Controls.Add(caltarixFiltro_UsuarioGrupo_Grid);
        }

        /// <summary>
        /// Carrega os dados do pool. Exibindo nos componentes.
        /// </summary>
        /// <param name="repositorio"></param>
        public void Carregar(clsRepositorio_Local repositorio)
        {
            // Salva a rederência do objeto passado;
            if (myRepositorio == null) myRepositorio = repositorio;

            // Only the first repository passed is kept, so later calls reuse it and ignore their
            // argument. A null on the first call makes the ID read below throw, and the catch
            // reports it.
            ConexaoSqlClient con = null;
            try
            {
                con = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                // Single quotes are doubled so the ID stays inside the SQL string literal; for
                // example O'X becomes O''X.
                string sID = Convert.ToString(myRepositorio.ID)?.Replace("'", "''");

                #region Usuarios

                // Each user key is stored encrypted with the pool ID as passphrase, so the query
                // decrypts it with DECRYPTBYPASSPHRASE to get the user ID as text.
                StringBuilder str = new StringBuilder();

                // Inseri os usuarios;
                str.Append("SELECT CAST(DECRYPTBYPASSPHRASE(CAST(rppus_rpool_id AS VARCHAR(MAX)), rppus_cuse_fkey) AS VARCHAR(MAX)) AS Usuario " +
                           "FROM Repositorio_Pool_Usuario " +
                           "WHERE rppus_rpool_id = '" + sID + "'");

                DataSet ds = con.Carregar_DataSet(str.ToString());

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // The user loads itself through the open connection, which is why closing the
                    // connection waits until the finally block.
                    clsUsuario user = new clsUsuario(con);
                    user.ID = dr["Usuario"].ToString();
                    user.Carregar();

                    caltarixFiltro_UsuarioGrupo_Grid.Adicionar(user);
                }

                #endregion

                #region Grupo

                str = new StringBuilder();

                // Inseri os grupos;
                str.Append("SELECT *, CAST(CAST(DECRYPTBYPASSPHRASE(CAST(rppgr_rpool_id AS VARCHAR(MAX)), rppgr_cgrp_fkey) AS VARCHAR(MAX)) AS UNIQUEIDENTIFIER) AS Grupo " +
                           "FROM Repositorio_Pool_Grupo " +
                           "WHERE rppgr_rpool_id = '" + sID + "'");

                ds = con.Carregar_DataSet(str.ToString());

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Group keys are decrypted the same way but cast to UNIQUEIDENTIFIER, and each
                    // group also takes the current session.
                    clsGrupo grupo = new clsGrupo(GlobalUtil.Sessao.Sessao_Atual, con);
                    grupo.ID = dr["Grupo"].ToString();
                    grupo.Carregar();

                    caltarixFiltro_UsuarioGrupo_Grid.Adicionar(grupo);
                }

                #endregion
            }
            catch (Exception ex)
            {
                // An exception at any row stops the load; rows already added stay in the grid.
                caltarixErro ERROR = new caltarixErro();
                ERROR.CALTARIX_Processar_Erro(ex, this);
            }
            finally { if (con != null && con.Estado_Conexao == ConnectionState.Open) con.Fechar(); }
        }

        #endregion

        #region EVENTOS
        #endregion

        #region COMPONENTES
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private TabbedControlGroup tabbedControlGroup1;
        private LayoutControlGroup layoutControlGroup1;
        private XtraUserControl xtraUserControl_Usuario;
        private LayoutControlItem layoutControlItem1;

        private Filtros.CALTARIXFiltro_UsuarioGrupo_Grid caltarixFiltro_UsuarioGrupo_Grid = new Filtros.CALTARIXFiltro_UsuarioGrupo_Grid();

        #endregion
    }
}

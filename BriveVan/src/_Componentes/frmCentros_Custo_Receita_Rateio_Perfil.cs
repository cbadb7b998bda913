/*
 * Lets the user pick a saved profile from a list and hands it back already loaded. The designer
 * wires only Load, and Load attaches the other handlers. Shown then fills the upper grid from a
 * stored procedure. Each change of the focused row in that grid fills the lower grid with the
 * profile's centres and percentages. Selecionar builds and loads a new profile object from the
 * focused row's cctpl_id, sets DialogResult to OK and closes, so a caller should read Perfil only
 * after an OK result.
 */
using System;
using System.Windows.Forms;
using System.Data;
using CALTARIX;
using CALTARIX.Winforms.Componentes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraWaitForm;

namespace BriveVan._Componentes
{
    public partial class frmCentros_Custo_Receita_Rateio_Perfil : XtraForm
    {
        /// <summary>
        /// Returns whatever myPerfil holds: the instance built when the field was initialized, or
        /// the one loaded by Selecionar.
        /// </summary>
        public clsCentro_Custo_Receita_Perfil Perfil
        {
            get
            {
                return myPerfil;
            }
        }

        /// <summary>
        /// Built with the session only; Selecionar replaces it with an instance that also gets the
        /// connection string before loading.
        /// </summary>
        clsCentro_Custo_Receita_Perfil myPerfil = new clsCentro_Custo_Receita_Perfil(Util.Sessao.Sessao_Atual);

        public frmCentros_Custo_Receita_Rateio_Perfil()
        {
            InitializeComponent();
        }

        #region Eventos

        private void frmCentros_Custo_Receita_Rateio_Perfil_Load(object sender, EventArgs e)
        {
            // Shown fires after Load, so the profile list is queried once the form is already on
            // screen.
            this.Shown += frmCentros_Custo_Receita_Rateio_Perfil_Shown;

            gridView_Perfil.FocusedRowChanged += gridView_Perfil_FocusedRowChanged;

            simpleButton_Fechar.Click += simpleButton_Fechar_Click;
            simpleButton_Selecionar.Click += simpleButton_Selecionar_Click;

            Inicializar_Componentes();
        }

        private void simpleButton_Selecionar_Click(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, for example when the grid is empty
            // or the auto-filter row is focused.
            if (gridView_Perfil.FocusedRowHandle < 0)
            {
                Util.Mensagem.Exibir_Aviso("Selecione um perfil primeiro.");
                return;
            }

            Util.Trabalho.Iniciar(true);

            myPerfil = new clsCentro_Custo_Receita_Perfil(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
            // cctpl_id is a hidden column of the list grid, and its value becomes the ID that
            // Carregar uses.
            myPerfil.ID = gridView_Perfil.GetRowCellValue(gridView_Perfil.FocusedRowHandle, "cctpl_id").ToString();
            myPerfil.Carregar();
            
            // Setting DialogResult before Close lets a ShowDialog caller tell a selection apart
            // from Fechar, which closes without setting it.
            this.DialogResult = DialogResult.OK;
            this.Close();

            Util.Trabalho.Descansar();
        }

        private void simpleButton_Fechar_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void gridView_Perfil_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            string sCctpl_id = string.Empty;

            // Negative handles are skipped, so the detail grid keeps its previous rows while the
            // auto-filter row is focused or no row is.
            if (gridView_Perfil.FocusedRowHandle >= 0)
            {
                sCctpl_id = gridView_Perfil.GetRowCellValue(gridView_Perfil.FocusedRowHandle, "cctpl_id").ToString();
                Carregar_Perfil(sCctpl_id);
            }
        }

        private void frmCentros_Custo_Receita_Rateio_Perfil_Shown(object sender, EventArgs e)
        {
            Carregar_Perfis();
        }

        #endregion

        #region Métodos

        private void Inicializar_Componentes()
        {
            simpleButton_Fechar.Image = CALTARIX.Resources.Icones_16.Fechar;
            simpleButton_Selecionar.Image = CALTARIX.Resources.Icones_16.Ok;
        }

        private void Carregar_Perfis()
        {
            // The panel fills the form, and DoEvents lets it paint before the stored procedure
            // call blocks the UI thread.
            progressPanel_Progresso.Dock = DockStyle.Fill;
            progressPanel_Progresso.Visible = true;
            Application.DoEvents();

            ConexaoSqlClient SQL = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure SQLSP = new Stored_Procedure("sp_EVRANO_frmCentros_Custo_Receita_Rateio_Perfil_Carregar_Perfis");
            SQL.Carregar_Stored_Procedure(SQLSP, ConexaoSqlClient.eTipo_Retorno_SP.Dataset);
            // The first result set binds to the designer columns cctpl_nome and cctpl_id.
            gridControl_Perfil.DataSource = SQLSP.Retorno_DataSet.Tables[0];
            SQL.Fechar();
            SQL = null;

            progressPanel_Progresso.Visible = false;
        }

        private void Carregar_Perfil(string sCctpl_id)
        {
            ConexaoSqlClient SQL = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure SQLSP = new Stored_Procedure("sp_EVRANO_frmCentros_Custo_Receita_Rateio_Perfil_Carregar_Perfil");
            // The ID arrives as text but is declared as an Int parameter, so it has to hold
            // numeric text.
            SQLSP.Adicionar_Parametro("@ID", System.Data.SqlDbType.Int, sCctpl_id, false);
            SQL.Carregar_Stored_Procedure(SQLSP, ConexaoSqlClient.eTipo_Retorno_SP.Dataset);
            // The first table binds to acco_classificacao, acco_desc, cctpi_percentual (shown with
            // two decimals), acco_pkey and cctpi_id.
            gridControl_Perfil_Detalhe.DataSource = SQLSP.Retorno_DataSet.Tables[0];
            SQL.Fechar();
            SQL = null;     
        }

        #endregion
    }
}

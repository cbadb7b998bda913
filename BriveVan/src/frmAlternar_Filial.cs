/*
 * Shows a dialog for choosing a default branch (filial) from a lookup filled through a SQL
 * connection, with the logged user's default branch preselected. The caller sets Conexao before
 * the form loads, because the Load handler reads that connection. Clicking the button sets
 * DialogResult to OK and hides the form. The caller then reads Filial_Selecionada, which comes
 * straight from the lookup control.
 */
namespace BriveVan
{
    using DevExpress.XtraEditors;
    using CALTARIX.Winforms.Componentes;
    using BriveVan.Componentes.Filtros;
    using BriveVan.Objetos;
    using BriveVan.Componentes.Extensoes;

    public partial class frmAlternar_Filial : XtraForm
    {
        private CALTARIX.ConexaoSqlClient myConexao;
        private CALTARIXFiltro_Filial_searchLookUpEdit uscFiltro_Filial_searchLookUpEdit_Preferencial;
        private SimpleButton simpleButton_Logon;
        private CALTARIXPainelInfo evranoPainelInfo1;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;

        #region Propriedades

        public CALTARIX.ConexaoSqlClient Conexao
        {
            set{ myConexao = value; }
        }

        public clsFilial Filial_Selecionada
        {
            get{ return uscFiltro_Filial_searchLookUpEdit_Preferencial.Filial; }
        }

        #endregion


        public frmAlternar_Filial()
        {
            InitializeComponent();
            Inicializar_Componentes();
            
            // When the form is shown, focus goes to the button rather than to the lookup.
            this.Shown += ((s, e) => simpleButton_Logon.Focus()); 
            simpleButton_Logon.Click += ((s, e) => 
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                // Hide keeps the form and its lookup alive, so Filial_Selecionada can still be
                // read after the dialog returns.
                this.Hide();
            });
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Icone(svgImageCollection["bo_address"]);

            evranoPainelInfo1.CALTARIX_Mensagem = Idiomas.Mensagens_Telas.frmAlternar_Filial___Instrucao;
            // Turns off the "all" option so that the lookup holds exactly one branch.
            uscFiltro_Filial_searchLookUpEdit_Preferencial.CALTARIX_Permitir_Opcao_Todos = false;
            this.Load += ((s, e) =>
            {
                uscFiltro_Filial_searchLookUpEdit_Preferencial.CALTARIX_Carregar(myConexao);
                // Assigned only after CALTARIX_Carregar, so the list already holds the loaded
                // branches when the user's default is selected.
                uscFiltro_Filial_searchLookUpEdit_Preferencial.Filial = Util.Logon.Usuario_Logado.Filial_Padrao;
            });
        }
    }
}

/*
 * Shows the operator the items to be posted to stock and asks for a warehouse. Call Carregar
 * first: it loads the warehouse lookup over a short-lived SQL connection, writes a read-only
 * notice whose wording depends on the retroactive lock, and binds the items to a grid the
 * constructor made non-editable. Conferir then checks the warehouse that the Almoxarifado property
 * reads from the lookup.
 */
using System;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria {
    public partial class uscNota_Fiscal_Propria_Outros_Forcar_Estoque : DevExpress.XtraEditors.XtraUserControl {
        #region [ Propriedades ]
        public Objetos.clsAlmoxarifado Almoxarifado {
            get { return this.caltarixFiltro_Almoxarifado.Almoxarifado; }
        }
        #endregion [ Propriedades ]

        #region [ Construtores ]
        public uscNota_Fiscal_Propria_Outros_Forcar_Estoque() {
            InitializeComponent();

            this.gridView_Itens.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos() {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False
            });
        }
        #endregion

        #region [ Publico ]
        /// <summary>
        /// Returns the exception instead of throwing, and null on success; if the lookup fails to
        /// load, the notice and grid are left unfilled.
        /// </summary>
        public Exception Carregar(Nota_Fiscal_Propria_Forcar_Estoque.Previa objPrevia) {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                this.caltarixFiltro_Almoxarifado.CALTARIX_Permitir_Opcao_Todos = false;
                this.caltarixFiltro_Almoxarifado.CALTARIX_Carregar(objConexao, (Objetos.clsFilial)null);
            }
            catch (Exception ex) { return ex; }
            finally {
                // Closes the connection only if it was created and is still open, so a failed
                // constructor does not raise a second exception here.
                if ((objConexao != null) && (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)) {
                    objConexao.Fechar();
                }
            }

            // When Trava_Retroativo is true, the notice says items post at the current date and
            // time; otherwise it shows Emissao as day/month/year hours:minutes.
            String strTrava = (objPrevia.Trava_Retroativo)
                ? "O movimento retroativo de estoque está travado nos parâmetros: os itens serão lançados na data e hora atuais."
                : String.Format("Os itens serão lançados na data de emissão da nota ({0:dd/MM/yyyy HH:mm}).", objPrevia.Emissao);
            this.memoEdit_Aviso.Text = String.Concat(
                strTrava,
                " Cada item segue a direção e o custo do seu tipo de movimento. ",
                "Tipo que não movimenta estoque é forçado só neste lançamento, sem mudar o cadastro.");

            this.gridControl_Itens.DataSource = objPrevia.Itens;
            return null;
        }

        // Erro do que o operador escolheu (almoxarifado), ou vazio.
        public String Conferir() {
            Objetos.clsAlmoxarifado objAlm = this.Almoxarifado;
            // A null selection and a blank Pkey give the same message; callers treat an empty
            // result as valid.
            if (objAlm == null || String.IsNullOrWhiteSpace(objAlm.Pkey)) { return "Escolha o almoxarifado da movimentação."; }
            return String.Empty;
        }
        #endregion [ Publico ]
    }
}

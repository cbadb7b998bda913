/*
 * Edits one row of the confeccao_Tipo_Emenda table: name, group, abbreviation, description and a
 * numeric length addition. The form's Load handler attaches the Shown and Salvar handlers, sets up
 * the ribbon images and adds a close button. When the form is Shown, it fills the editors from the
 * database only if an ID was set beforehand. Saving updates the row whose cfcte_id equals myID,
 * or, when myID is empty, takes the next id and inserts a new row, then closes the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraBars.Ribbon;

using CALTARIX;


namespace BriveVan._Especifico.Dorvevia
{
    public partial class frmTipos_Emenda_Adicionar : RibbonForm
    {
        /// <summary>
        /// Key of the row being edited; empty means a new record, and the insert branch of Salvar
        /// replaces it with the newly generated id.
        /// </summary>
        private string myID = string.Empty;

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Confeccao;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Descricao;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Salvar;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl4;
		private CALTARIX.Winforms.Componentes.EVRANOCadastro evranoCadastro_Certificado;
		private DevExpress.XtraEditors.TextEdit textEdit_Nome;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.TextEdit textEdit_Sigla;
		private DevExpress.XtraEditors.TextEdit textEdit_Grupo;
        private DevExpress.XtraEditors.LabelControl labelControl1;
		private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Adicao;
        /// <summary>
        /// Write-only, and must be set before the form is shown, because the Shown handler decides
        /// from it whether to load a row.
        /// </summary>
        public string ID { set { myID = value; } }

        public frmTipos_Emenda_Adicionar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shown is attached during Load, so its handler runs after this method has finished
        /// setting up the ribbon and editors.
        /// </summary>
        private void frmCertificado_Qualidade_Load(object sender, EventArgs e)
        {
			Shown += FrmConfeccao_Adicionar_Shown;
			barButtonItem_Salvar.ItemClick += barButtonItem_Salvar_ItemClick;

            Inicializar_Componentes();
        }

        private void FrmConfeccao_Adicionar_Shown(Object sender, EventArgs e)
		{
			if (!string.IsNullOrWhiteSpace(myID))
                Carregar_Tela();
		}

        private void barButtonItem_Salvar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
			Util.Trabalho.Iniciar(true);

			Salvar();

			Util.Trabalho.Descansar();
        }
		
		private void Inicializar_Componentes()
		{
			Util.Trabalho.Iniciar(true);

			ribbon_Confeccao.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
			ribbon_Confeccao.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();
			barButtonItem_Salvar.ImageIndex = 4;
			barButtonItem_Salvar.LargeImageIndex = 4;

            evranoCadastro_Certificado.Setar_Form_Controlado(this);

			// Criar_Botao_Fechar returns the item it creates on the first ribbon page, and that
			// item's click is wired here to close the form.
			CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(ribbon_Confeccao.Pages[0]).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(FrmConfeccao_Adicionar_ItemClick);

			Util.Trabalho.Descansar();
		}

		private void FrmConfeccao_Adicionar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			this.Close();
		}

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, and turns
        /// null into an empty string; for example a'b becomes a''b.
        /// </summary>
        private static string Sql_Texto(string valor)
        {
            return (valor ?? string.Empty).Replace("'", "''");
        }

        /// <summary>
        /// Picks update or insert by comparing myID with string.Empty, builds the statement with
        /// SQLEdit, runs it on a new connection and closes the form; the shown code returns true on
        /// every path that completes.
        /// </summary>
        private bool Salvar()
        {
			
            ConexaoSqlClient Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            if (myID != string.Empty)
            {
                SQLEdit ed = new SQLEdit();
                // The WHERE clause matches the row by cfcte_id, with the id escaped through
                // Sql_Texto.
                ed.Edit("confeccao_Tipo_Emenda", string.Format("WHERE cfcte_id = '{0}'", Sql_Texto(myID)), SQLEdit.eType.SQL_Gravar);

                ed.Fd("cfcte_nome", textEdit_Nome.EditValue.ToString());
                ed.Fd("cfcte_grupo", textEdit_Grupo.EditValue.ToString());
                ed.Fd("cfcte_sigla", textEdit_Sigla.EditValue.ToString());
                ed.Fd("cfcte_descricao", memoEdit_Descricao.EditValue.ToString());
				ed.Fd("cfcte_adicao_comprimento", evranoTextEditNumero_Adicao.Valor, SQLEdit.eSQLEdit_DataType.SQL_Numerico);

                ed.CreateSQL();

                Conexao.Executar_Sql(ed.SQL);
                Conexao.Fechar();
            }
            else
            {
                // The id is fetched before the insert is built, and stored in myID so cfcte_id and
                // the form share the same value.
                myID = Pega_Id();

                SQLEdit ed = new SQLEdit();
                ed.AddNew("confeccao_Tipo_Emenda", SQLEdit.eType.SQL_Gravar);

                ed.Fd("cfcte_id", myID.ToString());
                // Convert.ToString turns a null EditValue into an empty string.
                ed.Fd("cfcte_nome", Convert.ToString(textEdit_Nome.EditValue));
                ed.Fd("cfcte_grupo", Convert.ToString(textEdit_Grupo.EditValue));
                ed.Fd("cfcte_sigla", Convert.ToString(textEdit_Sigla.EditValue));
                ed.Fd("cfcte_descricao", Convert.ToString(memoEdit_Descricao.EditValue));
				ed.Fd("cfcte_adicao_comprimento", evranoTextEditNumero_Adicao.Valor, SQLEdit.eSQLEdit_DataType.SQL_Numerico);

                ed.CreateSQL();

                Conexao.Executar_Sql(ed.SQL);
                Conexao.Fechar();

            }
            Conexao.Fechar();

            this.Close();



            return true;
        }

        /// <summary>
        /// Resets every editor and myID, so a later Salvar would take the insert branch.
        /// </summary>
        private void Limpa_tela()
        {
            myID = string.Empty;
            textEdit_Nome.EditValue = string.Empty;
            textEdit_Grupo.EditValue = string.Empty;
            textEdit_Sigla.EditValue = string.Empty;
            memoEdit_Descricao.EditValue = string.Empty;
			evranoTextEditNumero_Adicao.Valor = 0;
        }

        /// <summary>
        /// Reads MAX(cfcte_id) + 1 and returns it as text; ISNULL makes an empty table yield 1, and
        /// a table whose largest id is 7 yields "8".
        /// </summary>
        private string Pega_Id()
        {
            string ret = "";

            ConexaoSqlClient Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            SQLEdit ed = new SQLEdit();
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            DataSet Data = new DataSet();

            str.Append("SELECT (ISNULL(MAX(cfcte_id), 0) + 1) as ID FROM confeccao_Tipo_Emenda");

            Data = Conexao.Carregar_DataSet(str.ToString());
            ret = Data.Tables[0].Rows[0]["ID"].ToString();

            Conexao.Fechar();

            return ret;


        }

		
        /// <summary>
        /// Selects the row whose cfcte_id equals myID and copies its columns into the editors,
        /// reading only the first row of the first result table.
        /// </summary>
        private void Carregar_Tela()
        {
            ConexaoSqlClient Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            SQLEdit ed = new SQLEdit();
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            DataSet Data = new DataSet();

            str.Append("select * from confeccao_Tipo_Emenda where cfcte_id='" + Sql_Texto(myID) + "'");
            Data = Conexao.Carregar_DataSet(str.ToString());

            textEdit_Nome.EditValue = Data.Tables[0].Rows[0]["cfcte_nome"].ToString();
            textEdit_Grupo.EditValue = Data.Tables[0].Rows[0]["cfcte_grupo"].ToString();
            textEdit_Sigla.EditValue = Data.Tables[0].Rows[0]["cfcte_sigla"].ToString();
            memoEdit_Descricao.EditValue = Data.Tables[0].Rows[0]["cfcte_descricao"].ToString();
			// The stored value is converted to decimal because the numeric editor's Valor holds a
			// decimal.
			evranoTextEditNumero_Adicao.Valor = Convert.ToDecimal(Data.Tables[0].Rows[0]["cfcte_adicao_comprimento"]);

            Conexao.Fechar();
        }
    }
}

/*
 * Dialog that creates or updates one row of Alrera_Mapa_MP_PU_Rolo_Plano_Corte from a name,
 * observations and a product key. The caller sets ID (left empty for a new row) and Prod_Pkey
 * before showing the form. The OK button is wired to Salvar in Inicializar_Componentes. Salvar
 * validates the name, builds a single INSERT or UPDATE with CALTARIX.SQLEdit, runs it and closes
 * with DialogResult.OK only when the statement succeeds.
 */
using BriveVan.Componentes.Extensoes;
using System;
using System.Windows.Forms;

namespace BriveVan._Especifico.Alrera.Codigo_Inteligente
{
    public partial class frmPU_Plano_Corte_Novo : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Empty or whitespace means a new row is inserted; otherwise the value is parsed as the
        /// smpuplc_id to update.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        public string Prod_Pkey { get; set; } = string.Empty;

        public frmPU_Plano_Corte_Novo()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            BriveVan.Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, ExtXtraForm.eTP_Conf.Ok, Salvar);

            // Salvar reruns this same validation and returns without saving if it fails.
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Nome, "");
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        private void Salvar()
        {
            if (!caltarixValidacao.CALTARIX_Executar_Validacao())
                return;

            CALTARIX.SQLEdit O = new CALTARIX.SQLEdit();
            if (string.IsNullOrWhiteSpace(ID))
            {
                O.AddNew("Alrera_Mapa_MP_PU_Rolo_Plano_Corte", CALTARIX.SQLEdit.eType.Insert);
                // The id is sent as a SQL subquery, so a new row gets the current maximum plus
                // one, or 1 when the table is empty because ISNULL turns the NULL maximum into 0.
                O.Fd("smpuplc_id", "(SELECT ISNULL(MAX(smpuplc_id),0)+1 FROM Alrera_Mapa_MP_PU_Rolo_Plano_Corte)", CALTARIX.SQLEdit.eSQLEdit_DataType._int, 0, false);
            }
            else
            {
                int Id_Plano;
                // If ID is not a number, Id_Plano keeps 0 and the WHERE clause matches smpuplc_id
                // = 0.
                int.TryParse(ID, out Id_Plano);
                O.Edit("Alrera_Mapa_MP_PU_Rolo_Plano_Corte", "WHERE smpuplc_id = " + Id_Plano, CALTARIX.SQLEdit.eType.Update);
            }

            O.Fd("smpuplc_nome", textEdit_Nome.Text, CALTARIX.SQLEdit.eSQLEdit_DataType._varchar, 0, false);
            O.Fd("smpuplc_observacoes", memoEdit_Observacoes.Text, CALTARIX.SQLEdit.eSQLEdit_DataType._varchar, 0, false);

            // Prod_Pkey is written on both insert and update, so the caller must set it before
            // saving.
            O.Fd("smpuplc_prod_fkey", Prod_Pkey, CALTARIX.SQLEdit.eSQLEdit_DataType._varchar, 0, false);

            O.CreateSQL();

            CALTARIX.ConexaoSqlClient Con = null;
            try
            {
                Con = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                Con.Executar_Sql(O.SQL);
                Con.Fechar();
            }
            catch (Exception Erro_Catastrofico)
            {
                // Closes the connection only if it was created and is still open, then reports the
                // error and leaves the form open.
                if (Con != null && Con.Estado_Conexao == System.Data.ConnectionState.Open)
                    Con.Fechar();
                Util.Erros.Processar_Erro(Erro_Catastrofico);
                return;
            }

            // Reached only after a successful save, so the caller receives OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}

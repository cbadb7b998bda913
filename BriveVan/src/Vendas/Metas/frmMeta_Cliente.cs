using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using CALTARIX;

namespace BriveVan.Vendas.Metas
{
    /// <summary>
    /// Written from its callers (frmManutencao_Metas.cs, "Definir Meta" in the view "Por Cliente": Carregar with the customer
    /// and the goal, only their keys filled, and its panel reloaded when the dialog returns OK): one customer's goal of each
    /// month for each of the four salespeople the goal gives a customer, saved as a whole with clsGR_Meta's
    /// Excluir_Meta_Cliente_Vendedor_N and Inserir_Meta_Cliente_Vendedor_N (month by month, as the goals' import does), after
    /// the goal is loaded for its year. The months' values are read from sp_frmMeta_Cliente_Carregar (the tree's convention,
    /// @grmtd_grmet_id and @grmtd_cust_fkey; rows of grmtd_cust_vendedor_num, grmtd_mes, grmtd_meta), the business class
    /// reading only a salesperson's total.
    /// </summary>
    public class frmMeta_Cliente : DevExpress.XtraEditors.XtraForm
    {
        private readonly DevExpress.XtraGrid.GridControl gridControl_Meses = new DevExpress.XtraGrid.GridControl();
        private readonly DevExpress.XtraGrid.Views.Grid.GridView gridView_Meses = new DevExpress.XtraGrid.Views.Grid.GridView();
        private readonly DataTable myMeses = Criar_Meses("Vendedor_1", "Vendedor_2", "Vendedor_3", "Vendedor_4");
        private clsCliente myCliente;
        private clsGR_Meta myMeta;

        public frmMeta_Cliente()
        {
            Montar_Grade(this, this.gridControl_Meses, this.gridView_Meses, this.myMeses);
            this.Name = "frmMeta_Cliente";
            this.Text = "Meta do Cliente";
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, new Action(Salvar), false);
        }

        /// <summary>The twelve months (Mes, Nome) with a decimal column, at zero, for each name given.</summary>
        internal static DataTable Criar_Meses(params string[] sColunas)
        {
            DataTable dtMeses = new DataTable("Meses");
            dtMeses.Columns.Add("Mes", typeof(int));
            dtMeses.Columns.Add("Nome", typeof(string));
            foreach (string sColuna in sColunas)
                dtMeses.Columns.Add(sColuna, typeof(decimal)).DefaultValue = 0m;
            for (int iMes = 1; iMes <= 12; iMes++)
                dtMeses.Rows.Add(iMes, CultureInfo.GetCultureInfo("pt-BR").DateTimeFormat.GetMonthName(iMes));
            return dtMeses;
        }

        /// <summary>Docks the months' grid in the dialog, the month columns read-only and the values editable.</summary>
        internal static void Montar_Grade(Form frmDialogo, DevExpress.XtraGrid.GridControl gridControl, DevExpress.XtraGrid.Views.Grid.GridView gridView, DataTable dtMeses)
        {
            gridControl.Dock = DockStyle.Fill;
            gridControl.MainView = gridView;
            gridControl.ViewCollection.Add(gridView);
            gridView.GridControl = gridControl;
            gridControl.DataSource = dtMeses;
            gridView.PopulateColumns();
            gridView.Columns["Mes"].Visible = false;
            gridView.Columns["Nome"].Caption = "Mês";
            gridView.Columns["Nome"].OptionsColumn.AllowEdit = false;
            frmDialogo.ClientSize = new System.Drawing.Size(520, 340);
            frmDialogo.StartPosition = FormStartPosition.CenterParent;
            frmDialogo.Controls.Add(gridControl);
        }

        public void Carregar(clsCliente objCliente, clsGR_Meta objMeta)
        {
            this.myCliente = objCliente;
            this.myMeta = objMeta;

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure objSP = new Stored_Procedure("sp_frmMeta_Cliente_Carregar");
            objSP.Adicionar_Parametro("@grmtd_grmet_id", SqlDbType.Int, objMeta.ID, false);
            objSP.Adicionar_Parametro("@grmtd_cust_fkey", SqlDbType.Char, objCliente.ID, false);
            objConexao.Carregar_Stored_Procedure(objSP);
            objConexao.Fechar();

            foreach (DataRow objMeta_Mes in objSP.Retorno_DataSet.Tables[0].Rows)
                this.myMeses.Rows[Convert.ToInt32(objMeta_Mes["grmtd_mes"]) - 1]["Vendedor_" + objMeta_Mes["grmtd_cust_vendedor_num"]] = Convert.ToDecimal(objMeta_Mes["grmtd_meta"]);
        }

        private void Salvar()
        {
            this.gridView_Meses.CloseEditor();
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            this.myMeta.Conexao = objConexao;
            this.myMeta.Carregar();

            Action<clsCliente>[] Excluir = { this.myMeta.Excluir_Meta_Cliente_Vendedor_1, this.myMeta.Excluir_Meta_Cliente_Vendedor_2, this.myMeta.Excluir_Meta_Cliente_Vendedor_3, this.myMeta.Excluir_Meta_Cliente_Vendedor_4 };
            Action<clsCliente, int, decimal>[] Inserir = { this.myMeta.Inserir_Meta_Cliente_Vendedor_1, this.myMeta.Inserir_Meta_Cliente_Vendedor_2, this.myMeta.Inserir_Meta_Cliente_Vendedor_3, this.myMeta.Inserir_Meta_Cliente_Vendedor_4 };
            for (int iVendedor = 1; iVendedor <= 4; iVendedor++)
            {
                Excluir[iVendedor - 1](this.myCliente);
                foreach (DataRow objLinha in this.myMeses.Rows)
                    Inserir[iVendedor - 1](this.myCliente, Convert.ToInt32(objLinha["Mes"]), Convert.ToDecimal(objLinha["Vendedor_" + iVendedor]));
            }

            this.myMeta.Conexao = null;
            objConexao.Fechar();

            this.DialogResult = DialogResult.OK;
            Close();
        }
    }
}

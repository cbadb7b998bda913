using System;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using CALTARIX;

namespace BriveVan.Vendas.Metas
{
    /// <summary>
    /// Written from its callers (frmManutencao_Metas.cs, "Definir Meta" in the view "Reuniões Diárias": it sets Meta (only its
    /// key) and Vendedor, calls Carregar and reloads its panel when the dialog returns OK): one salesperson's meeting goal of
    /// each month under the goal, read with clsGR_Meta.Pegar_Meta_Reunioes and saved, as a whole, with Excluir_Meta_Vendedor
    /// and Inserir_Meta_Vendedor (month by month), the members the business class holds for it.
    /// </summary>
    public class frmMeta_Reunioes_Vendedor : DevExpress.XtraEditors.XtraForm
    {
        private readonly DevExpress.XtraGrid.GridControl gridControl_Meses = new DevExpress.XtraGrid.GridControl();
        private readonly DevExpress.XtraGrid.Views.Grid.GridView gridView_Meses = new DevExpress.XtraGrid.Views.Grid.GridView();
        private readonly DataTable myMeses = frmMeta_Cliente.Criar_Meses("Meta");

        public clsGR_Meta Meta { get; set; } = null;
        public clsVendedor Vendedor { get; set; } = null;

        public frmMeta_Reunioes_Vendedor()
        {
            frmMeta_Cliente.Montar_Grade(this, this.gridControl_Meses, this.gridView_Meses, this.myMeses);
            this.Name = "frmMeta_Reunioes_Vendedor";
            this.Text = "Meta de Reuniões do Vendedor";
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, new Action(Salvar), false);
        }

        public void Carregar()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            this.Meta.Conexao = objConexao;
            foreach (DataRow objLinha in this.myMeses.Rows)
                objLinha["Meta"] = this.Meta.Pegar_Meta_Reunioes(this.Vendedor, Convert.ToInt32(objLinha["Mes"]));
            this.Meta.Conexao = null;
            objConexao.Fechar();
            this.Text = "Meta de Reuniões - " + this.Vendedor.Fantasia;
        }

        private void Salvar()
        {
            this.gridView_Meses.CloseEditor();
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            this.Meta.Conexao = objConexao;
            this.Meta.Excluir_Meta_Vendedor(this.Vendedor);
            foreach (DataRow objLinha in this.myMeses.Rows)
                this.Meta.Inserir_Meta_Vendedor(this.Vendedor, Convert.ToInt32(objLinha["Mes"]), Convert.ToDecimal(objLinha["Meta"]));
            this.Meta.Conexao = null;
            objConexao.Fechar();

            this.DialogResult = DialogResult.OK;
            Close();
        }
    }
}

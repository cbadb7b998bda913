namespace BriveVan
{
    public partial class frmPonto_Apontamento : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private System.ComponentModel.IContainer components;

        private void Gerar_Apontamento_Dia(string sFunci_Pesso_Id, int iDia, int iMes, int iAno, EVRANO.ConexaoSqlClient objConn)
        {
            string dtDia;
            long lFunci_Pesso_Id;
            string sIdFunci_Pon = "(SELECT ISNULL(MAX(funpo_id), 0) + 1 FROM Funcionario_Ponto)";
            System.Text.StringBuilder sSql = new System.Text.StringBuilder();

            if (!long.TryParse(sFunci_Pesso_Id, out lFunci_Pesso_Id))
                return;

            dtDia = new System.DateTime(iAno, iMes, iDia, 0, 0, 0).ToString("yyyy-MM-dd HH:mm:ss");

            sSql.Append("INSERT INTO Funcionario_Ponto (funpo_id, funpo_funci_pesso_id, funpo_entrada_1, ");
            sSql.Append("funpo_saida_1, funpo_entrada_2, funpo_saida_2, funpo_entrada_ex_1, funpo_saida_ex_1, ");
            sSql.Append("funpo_entrada_ex_2, funpo_saida_ex_2, funpo_tempo_total) VALUES (");
            sSql.Append(string.Format("{0}, {1}, '{2}', '{3}', '{4}', '{5}', '{6}', '{7}', '{8}', '{9}', {10})", sIdFunci_Pon, lFunci_Pesso_Id, dtDia, dtDia, dtDia, dtDia, dtDia, dtDia, dtDia, dtDia, 0));

            objConn.Executar_Sql(sSql.ToString());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

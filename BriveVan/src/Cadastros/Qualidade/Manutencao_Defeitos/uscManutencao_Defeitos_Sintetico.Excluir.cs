// Written from its caller: Criar_Ribbon hooks the "Excluir" button to ObjBotao_Excluir_ItemClick, which stands in no part of
// the first commit (enabled by Gerenciar_Ribbon for exactly one selected defect). clsNao_Conformidade has no Excluir and
// there is no delete procedure, so the focused defect is deleted from its table (Nao_Conformidades, key ncon_pkey, as the
// production screens read it) with its key as a parameter, after the usual confirmation; a defect still in use fails in
// SQL Server and the error is shown. The grid is reloaded after.
using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using CALTARIX;

namespace BriveVan.Cadastros.Qualidade.Manutencao_Defeitos
{
    public partial class uscManutencao_Defeitos_Sintetico
    {
        private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (this.gridView_Sintetico.FocusedRowHandle < 0) return;

            string sID = this.gridView_Sintetico.GetFocusedRowCellValue("ncon_pkey").ToString();

            // Nothing is deleted unless the user confirms.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == DialogResult.No) return;

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                using (var objComando = objConexao.Abrir_Conexao().CreateCommand())
                {
                    objComando.CommandText = "DELETE FROM Nao_Conformidades WHERE ncon_pkey = @ncon_pkey";
                    objComando.Parameters.AddWithValue("@ncon_pkey", sID);
                    objComando.ExecuteNonQuery();
                }
                objConexao.Fechar();
                objConexao = null;

                this.Atualizar_Grid();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                objConexao?.Fechar();
            }
        }
    }
}

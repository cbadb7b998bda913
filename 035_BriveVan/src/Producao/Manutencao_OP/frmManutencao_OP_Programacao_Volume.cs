// Written from its callers (uscManutencao_OP_Programacoes, "Informações de Despacho"; frmRomaneio_Conferencia,
// "Volumes"): the dispatch volumes of one programming. The caller sets Ordem_Producao_Programacao (its ID) and calls
// Carregar, which lists them from the form's own procedure (sp_frmManutencao_OP_Programacao_Volume_Carregar, the
// naming of the forms, by @prom_id) in an editable grid where rows are added and removed. Salvar replaces the
// programming's volumes in one transaction: _Excluir by @prom_id, then _Inserir once a row, each column of the loaded
// table passed as the parameter of its name.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraEditors;

namespace BriveVan.Producao.Manutencao_OP
{
    public class frmManutencao_OP_Programacao_Volume : XtraForm
    {
        private readonly SimpleButton simpleButton_Remover = new SimpleButton { Text = "Remover volume", Location = new Point(12, 8), Width = 120, Name = "simpleButton_Remover" };
        private readonly DevExpress.XtraGrid.GridControl gridControl_Volumes = new DevExpress.XtraGrid.GridControl { Location = new Point(12, 38), Size = new Size(556, 240), Name = "gridControl_Volumes" };
        private readonly DevExpress.XtraGrid.Views.Grid.GridView gridView_Volumes = new DevExpress.XtraGrid.Views.Grid.GridView();
        private DataTable myVolumes;

        public clsOrdem_Producao_Programacao Ordem_Producao_Programacao { get; set; }

        public frmManutencao_OP_Programacao_Volume()
        {
            Text = "Informações de Despacho";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(580, 290);
            Controls.Add(simpleButton_Remover);
            gridView_Volumes.GridControl = gridControl_Volumes;
            gridView_Volumes.Name = "gridView_Volumes";
            gridView_Volumes.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            gridControl_Volumes.MainView = gridView_Volumes;
            gridControl_Volumes.ViewCollection.Add(gridView_Volumes);
            Controls.Add(gridControl_Volumes);
            simpleButton_Remover.Click += (s, e) => { if (gridView_Volumes.FocusedRowHandle >= 0) gridView_Volumes.DeleteRow(gridView_Volumes.FocusedRowHandle); };
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);
        }

        public void Carregar()
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_frmManutencao_OP_Programacao_Volume_Carregar");
                objSP.Adicionar_Parametro("@prom_id", SqlDbType.Int, Ordem_Producao_Programacao.ID, false);
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                myVolumes = objSP.Retorno_DataSet.Tables[0];
                gridControl_Volumes.DataSource = myVolumes;
                gridView_Volumes.PopulateColumns();
            }
            catch (Exception ex) { Util.Erros.Processar_Erro(ex, null); }
            finally { objConexao?.Fechar(); }
        }

        private void Salvar()
        {
            gridView_Volumes.CloseEditor();
            gridView_Volumes.UpdateCurrentRow();
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.Transacao_Begin();
                CALTARIX.Stored_Procedure objSP_Excluir = new CALTARIX.Stored_Procedure("sp_frmManutencao_OP_Programacao_Volume_Excluir");
                objSP_Excluir.Adicionar_Parametro("@prom_id", SqlDbType.Int, Ordem_Producao_Programacao.ID, false);
                objConexao.Executar_Stored_Procedure(objSP_Excluir);
                foreach (DataRow objLinha in myVolumes?.Rows ?? new DataTable().Rows)
                {
                    if (objLinha.RowState == DataRowState.Deleted) continue;
                    CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_frmManutencao_OP_Programacao_Volume_Inserir");
                    objSP.Adicionar_Parametro("@prom_id", SqlDbType.Int, Ordem_Producao_Programacao.ID, false);
                    foreach (DataColumn objColuna in myVolumes.Columns)
                        if (objColuna.ColumnName != "prom_id")
                            objSP.Adicionar_Parametro("@" + objColuna.ColumnName, SqlDbType.Variant, objLinha[objColuna], false);
                    objConexao.Executar_Stored_Procedure(objSP);
                }
                objConexao.Transacao_Commit();
                objConexao.Fechar();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar_e_Rollback();
                Util.Erros.Processar_Erro(ex, null);
            }
        }
    }
}

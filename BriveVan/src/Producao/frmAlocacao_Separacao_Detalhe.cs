// Written from its caller (frmAlocacao_Separacao, "Novo" and "Alterar"): one separation location of a programming and
// what it holds. The caller sets Prom_Pkey and Localizacao (empty for a new location) and reloads after the dialog
// closes. The items of the programming's allocations come with the quantity at this location (sp_EVRANO_
// frmAlocacao_Separacao_Detalhe_Carregar, the naming of the caller's own procedures, by @prhy_prom_fkey and
// @pmhs_localizacao as they take them; columns prhy_id and pmhs_qtde editable); Salvar writes each item's quantity
// under the location typed (sp_EVRANO_frmAlocacao_Separacao_Detalhe_Salvar, one call an item, in one transaction).
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraEditors;

namespace BriveVan.Producao
{
    /// <summary>
    /// Dialog that edits one separation location. It loads the programming's items with their
    /// quantity at Localizacao and lets only pmhs_qtde be edited. It saves every row under the
    /// location typed, which may differ from Localizacao.
    /// </summary>
    public class frmAlocacao_Separacao_Detalhe : XtraForm
    {
        private readonly TextEdit textEdit_Localizacao = new TextEdit { Location = new Point(12, 30), Width = 260, Name = "textEdit_Localizacao" };
        private readonly DevExpress.XtraGrid.GridControl gridControl_Itens = new DevExpress.XtraGrid.GridControl { Location = new Point(12, 60), Size = new Size(576, 260), Name = "gridControl_Itens" };
        private readonly DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
        private DataTable myItens;

        /// <summary>
        /// Must hold a GUID string; otherwise Guid.Parse throws, and the error goes to
        /// Processar_Erro in the load or save catch.
        /// </summary>
        public string Prom_Pkey { get; set; } = string.Empty;
        /// <summary>
        /// The location being opened, empty for a new one; it filters the load and is sent on save
        /// as the previous location.
        /// </summary>
        public string Localizacao { get; set; } = string.Empty;

        public frmAlocacao_Separacao_Detalhe()
        {
            Text = "Separação - Localização";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(600, 332);
            Controls.Add(new LabelControl { Text = "Localização", Location = new Point(12, 12) });
            Controls.Add(textEdit_Localizacao);
            gridView_Itens.GridControl = gridControl_Itens;
            gridView_Itens.Name = "gridView_Itens";
            gridControl_Itens.MainView = gridView_Itens;
            gridControl_Itens.ViewCollection.Add(gridView_Itens);
            Controls.Add(gridControl_Itens);
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);
            Load += (s, e) => Carregar();
        }

        private void Carregar()
        {
            // The text box starts with the current location, so saving without editing it keeps
            // the same name.
            textEdit_Localizacao.Text = Localizacao;
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_frmAlocacao_Separacao_Detalhe_Carregar");
                objSP.Adicionar_Parametro("@prhy_prom_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Prom_Pkey), false);
                objSP.Adicionar_Parametro("@pmhs_localizacao", SqlDbType.VarChar, Localizacao, false);
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
                myItens = objSP.Retorno_DataSet.Tables[0];
                gridControl_Itens.DataSource = myItens;
                gridView_Itens.PopulateColumns();
                // Only pmhs_qtde can be edited; prhy_id and the other columns are read-only and
                // are only read back on save.
                foreach (DevExpress.XtraGrid.Columns.GridColumn objColuna in gridView_Itens.Columns)
                    objColuna.OptionsColumn.AllowEdit = objColuna.FieldName == "pmhs_qtde";
            }
            catch (Exception ex) { Util.Erros.Processar_Erro(ex, null); }
            finally { objConexao?.Fechar(); }
        }

        private void Salvar()
        {
            // A blank or whitespace location is refused before any connection is opened.
            if (string.IsNullOrWhiteSpace(textEdit_Localizacao.Text))
            {
                Util.Mensagem.Exibir_Aviso("Informe a localização.");
                return;
            }
            // Commits a cell still being edited into myItens so that its quantity is saved.
            gridView_Itens.CloseEditor();
            gridView_Itens.UpdateCurrentRow();
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                // One transaction spans every item call, so a failure on any row rolls back the
                // rows already written.
                objConexao.Transacao_Begin();
                // If loading failed, myItens is null and an empty row set is used instead. Nothing
                // is written, yet the transaction commits and the dialog closes with OK.
                foreach (DataRow objLinha in myItens?.Rows ?? new DataTable().Rows)
                {
                    CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_frmAlocacao_Separacao_Detalhe_Salvar");
                    objSP.Adicionar_Parametro("@prhy_prom_fkey", SqlDbType.UniqueIdentifier, Guid.Parse(Prom_Pkey), false);
                    // Both the location the dialog was opened with and the trimmed text are sent,
                    // so the procedure receives the old name alongside the new one.
                    objSP.Adicionar_Parametro("@pmhs_localizacao_anterior", SqlDbType.VarChar, Localizacao, false);
                    objSP.Adicionar_Parametro("@pmhs_localizacao", SqlDbType.VarChar, textEdit_Localizacao.Text.Trim(), false);
                    objSP.Adicionar_Parametro("@prhy_id", SqlDbType.Int, Convert.ToInt32(objLinha["prhy_id"]), false);
                    // Every row is sent, and empty quantities go as 0.
                    objSP.Adicionar_Parametro("@pmhs_qtde", SqlDbType.Decimal, objLinha["pmhs_qtde"] == DBNull.Value ? 0m : Convert.ToDecimal(objLinha["pmhs_qtde"]), false);
                    objConexao.Executar_Stored_Procedure(objSP);
                }
                // OK is returned only after every row has run and the commit succeeded.
                objConexao.Transacao_Commit();
                objConexao.Fechar();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Rollback runs only on an open connection, since a failure before it opened has
                // nothing to undo. The dialog stays open so the user can try again.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar_e_Rollback();
                Util.Erros.Processar_Erro(ex, null);
            }
        }
    }
}

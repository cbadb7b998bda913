// Written from its callers: uscManutencao_Ordem_Coleta_Sintetico opens it empty (Novo) or with ID set and Carregar
// (Detalhes), and reloads its list when it closes with OK. No part holds a business class of the collection order, so
// the dialog reads the order through the procedure its own name gives (sp_frmOrdem_Coleta_Carregar, @ID; DBNull for a
// new order, which gets the record's empty columns) and shows each column of that row as a field; Salvar sends every
// field back, as the parameter of the column's name, to sp_frmOrdem_Coleta_Salvar and closes with OK.
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Faturamento.Manutencao_Coletas
{
    public class frmOrdem_Coleta : XtraForm
    {
        private readonly TableLayoutPanel tableLayoutPanel_Campos = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
        private DataRow myRegistro;
        private bool myCarregado;

        /// <summary>The order's key, as the list's "campo_ID" column gives it; empty for a new order.</summary>
        public string ID { get; set; } = string.Empty;

        public frmOrdem_Coleta()
        {
            Text = "Ordem de Coleta";
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(520, 420);
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170));
            tableLayoutPanel_Campos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            Controls.Add(tableLayoutPanel_Campos);
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar);
        }

        /// <summary>A new order (Novo) is read, with no key, when the dialog first shows.</summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!myCarregado) Carregar();
        }

        /// <summary>Reads the order (or the empty record) and lays out one field a column.</summary>
        public void Carregar()
        {
            myCarregado = true;
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Stored_Procedure objSP = new Stored_Procedure("sp_frmOrdem_Coleta_Carregar");
                objSP.Adicionar_Parametro("@ID", SqlDbType.VarChar, string.IsNullOrWhiteSpace(ID) ? (object)DBNull.Value : ID, false);
                objConexao.Carregar_Stored_Procedure(objSP);

                DataTable dt = objSP.Retorno_DataSet.Tables[0];
                myRegistro = dt.Rows.Count > 0 ? dt.Rows[0] : dt.NewRow();
                Montar_Campos(dt);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, this);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        private void Montar_Campos(DataTable dt)
        {
            tableLayoutPanel_Campos.Controls.Clear();
            tableLayoutPanel_Campos.RowStyles.Clear();
            tableLayoutPanel_Campos.RowCount = 0;
            foreach (DataColumn objColuna in dt.Columns)
            {
                TextEdit objCampo = new TextEdit { Name = objColuna.ColumnName, Dock = DockStyle.Fill, EditValue = myRegistro[objColuna] };
                // The key is the server's: it is shown, never typed.
                objCampo.Properties.ReadOnly = string.Equals(objColuna.ColumnName, "campo_ID", StringComparison.OrdinalIgnoreCase);
                tableLayoutPanel_Campos.RowStyles.Add(new RowStyle(SizeType.Absolute, 26));
                tableLayoutPanel_Campos.Controls.Add(new LabelControl { Text = objColuna.Caption, Dock = DockStyle.Fill }, 0, tableLayoutPanel_Campos.RowCount);
                tableLayoutPanel_Campos.Controls.Add(objCampo, 1, tableLayoutPanel_Campos.RowCount);
                tableLayoutPanel_Campos.RowCount++;
            }
        }

        private void Salvar()
        {
            if (myRegistro == null) return;
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Salvar(ID) == DialogResult.No) return;

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Stored_Procedure objSP = new Stored_Procedure("sp_frmOrdem_Coleta_Salvar");
                objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Util.Sessao.Sessao_Atual.ID, false);
                foreach (Control objControle in tableLayoutPanel_Campos.Controls)
                {
                    if (objControle is TextEdit objCampo)
                    {
                        object objValor = objCampo.EditValue == null || Convert.ToString(objCampo.EditValue).Length == 0 ? DBNull.Value : objCampo.EditValue;
                        objSP.Adicionar_Parametro("@" + objCampo.Name, SqlDbType.VarChar, objValor, false);
                    }
                }
                objConexao.Executar_Stored_Procedure(objSP);
                objConexao.Fechar();

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                Util.Erros.Processar_Erro(ex, this);
            }
        }
    }
}

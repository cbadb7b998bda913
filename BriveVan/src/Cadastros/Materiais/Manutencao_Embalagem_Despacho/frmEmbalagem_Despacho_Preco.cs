// Written from its caller: uscManutencao_Embalagem_Despacho_Sintetico opens it from its "Lista Preço" button (new,
// myEmbalagem_Despacho_ID, Atualizar_Grid, ShowDialog == OK to reload its grid); the form stands in no part of the first commit.
// It edits the package's prices per currency, BriveVan.Objetos.clsEmbalagem_Despacho_Preco (key: package ID and currency ID):
// Atualizar_Grid lists every currency (clsMoeda.Carregar_Todos) with the package's price in it, if any; Salvar saves each price
// that is filled and deletes each stored price that was cleared.
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using CALTARIX;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Materiais.Manutencao_Embalagem_Despacho
{
    public class frmEmbalagem_Despacho_Preco : XtraForm
    {
        public string myEmbalagem_Despacho_ID = string.Empty;

        private readonly DataTable myPrecos = new DataTable();
        private readonly GridControl gridControl_Precos = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView_Precos = new GridView();
        private readonly SimpleButton simpleButton_Salvar = new SimpleButton { Text = "Salvar" };
        private readonly SimpleButton simpleButton_Cancelar = new SimpleButton { Text = "Cancelar" };

        public frmEmbalagem_Despacho_Preco()
        {
            Text = "Lista de preço da embalagem";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(460, 320);

            myPrecos.Columns.Add("mone_id", typeof(int));
            myPrecos.Columns.Add("mone_desc", typeof(string));
            myPrecos.Columns.Add("emdpr_preco", typeof(decimal));
            myPrecos.Columns.Add("emdpr_existe", typeof(bool));

            gridControl_Precos.MainView = gridView_Precos;
            gridControl_Precos.ViewCollection.Add(gridView_Precos);
            gridView_Precos.GridControl = gridControl_Precos;
            gridControl_Precos.DataSource = myPrecos;

            FlowLayoutPanel flowLayoutPanel_Botoes = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            flowLayoutPanel_Botoes.Controls.Add(simpleButton_Cancelar);
            flowLayoutPanel_Botoes.Controls.Add(simpleButton_Salvar);
            Controls.Add(gridControl_Precos);
            Controls.Add(flowLayoutPanel_Botoes);

            simpleButton_Salvar.Click += (s, e) => Salvar();
            simpleButton_Cancelar.Click += (s, e) => { DialogResult = DialogResult.Cancel; Close(); };
        }

        public void Atualizar_Grid()
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myPrecos.Rows.Clear();

                using (DataSet dsMoedas = clsMoeda.Carregar_Todos(objConexao))
                {
                    foreach (DataRow objMoeda in dsMoedas.Tables[0].Rows)
                    {
                        int iMoeda_ID = Convert.ToInt32(objMoeda["mone_id"]);
                        clsEmbalagem_Despacho_Preco o = Novo_Preco(objConexao, iMoeda_ID);
                        bool bExiste = o.Carregar();
                        myPrecos.Rows.Add(iMoeda_ID, objMoeda["mone_desc"].ToString().Trim(), bExiste ? (object)o.Preco : DBNull.Value, bExiste);
                    }
                }

                myPrecos.AcceptChanges();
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

        private clsEmbalagem_Despacho_Preco Novo_Preco(ConexaoSqlClient objConexao, int iMoeda_ID)
        {
            // The key objects carry only their IDs: the price's setters read nothing else from them.
            return new clsEmbalagem_Despacho_Preco(Util.Sessao.Sessao_Atual, objConexao)
            {
                Embalagem_Despacho = new clsEmbalagem_Despacho(Util.Sessao.Sessao_Atual, objConexao) { ID = myEmbalagem_Despacho_ID },
                Moeda = new clsMoeda(Util.Sessao.Sessao_Atual, objConexao) { ID = iMoeda_ID }
            };
        }

        private void Salvar()
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                gridView_Precos.CloseEditor();
                gridView_Precos.UpdateCurrentRow();
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                foreach (DataRow objLinha in myPrecos.Rows)
                {
                    if (objLinha.RowState == DataRowState.Unchanged) continue;

                    clsEmbalagem_Despacho_Preco o = Novo_Preco(objConexao, Convert.ToInt32(objLinha["mone_id"]));
                    if (objLinha["emdpr_preco"] != DBNull.Value)
                    {
                        o.Preco = Convert.ToDecimal(objLinha["emdpr_preco"]);
                        o.Salvar();
                    }
                    else if (Convert.ToBoolean(objLinha["emdpr_existe"]))
                    {
                        o.Excluir();
                    }
                }

                // OK only after every save returns: a failed save leaves the dialog open and the list as it was.
                DialogResult = DialogResult.OK;
                Close();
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

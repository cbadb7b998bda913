// Written from its callers (uscManutencao_Cotacao_Online_Sintetico's "Anexos"): the quotation's attachments; no part
// holds it. The caller sets ID and calls Carregar(), then shows it; nothing is read back. It lists, read-only, the
// files attached to each item of the quotation (clsCotacao_Online_Itens_Anexos.Carregar_Itens_Anexos per item of
// clsCotacao_Online.Itens: coiax_id, coiax_caminho, coiax_arquivo, coiax_extensao), each row with its item's code and
// description; a double-click opens the file from its path.
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;

namespace BriveVan.Compras.Cotacao_Online
{
    public class frmCotacao_Online_Anexos : XtraForm
    {
        private readonly GridControl gridControl_Anexos = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Anexos" };
        private readonly GridView gridView_Anexos = new GridView();

        public string ID { get; set; } = string.Empty;

        public frmCotacao_Online_Anexos()
        {
            Text = "Anexos da Cotação";
            Name = "frmCotacao_Online_Anexos";
            Width = 760;
            Height = 420;
            StartPosition = FormStartPosition.CenterParent;
            gridView_Anexos.GridControl = gridControl_Anexos;
            gridView_Anexos.Name = "gridView_Anexos";
            gridControl_Anexos.MainView = gridView_Anexos;
            gridControl_Anexos.ViewCollection.Add(gridView_Anexos);
            gridView_Anexos.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos { Editavel = DevExpress.Utils.DefaultBoolean.False });
            gridView_Anexos.DoubleClick += (s, e) => Abrir();
            Controls.Add(gridControl_Anexos);
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);
        }

        /// <summary>Collects the attachments of every item of the quotation of ID.</summary>
        public void Carregar()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                DataTable dtAnexos = new DataTable();
                clsCotacao_Online objCotacao_Online = new clsCotacao_Online(Util.Sessao.Sessao_Atual, objConexao) { ID = ID };
                if (objCotacao_Online.Carregar())
                {
                    foreach (clsCotacao_Online_Item objItem in objCotacao_Online.Itens)
                    {
                        DataTable dtItem = new clsCotacao_Online_Itens_Anexos(Util.Sessao.Sessao_Atual, objConexao) { Cotacao_Online_Item = objItem }.Carregar_Itens_Anexos().Copy();
                        dtItem.Columns.Add("Item_Codigo", typeof(string));
                        dtItem.Columns.Add("Item_Descricao", typeof(string));
                        foreach (DataRow objRow in dtItem.Rows)
                        {
                            objRow["Item_Codigo"] = objItem.Produto_Codigo;
                            objRow["Item_Descricao"] = objItem.Produto_Descricao;
                        }
                        dtAnexos.Merge(dtItem);
                    }
                }
                gridControl_Anexos.DataSource = dtAnexos;
                gridView_Anexos.PopulateColumns();
            }
            finally
            {
                objConexao.Fechar();
            }
        }

        private void Abrir()
        {
            if (gridView_Anexos.FocusedRowHandle < 0) return;
            string sArquivo = Path.Combine(Convert.ToString(gridView_Anexos.GetFocusedRowCellValue("coiax_caminho")), Convert.ToString(gridView_Anexos.GetFocusedRowCellValue("coiax_arquivo")));
            try
            {
                System.Diagnostics.Process.Start(sArquivo);
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
        }
    }
}

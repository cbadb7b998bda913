using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using CALTARIX;
using BriveVan.Componentes.CALTARIXImportador;

namespace BriveVan._Especifico.RalneRel.Importacao_PV
{
    /// <summary>
    /// Importação de itens de pedido/orçamento por planilha (RalneRel): o importador lê a planilha, cada
    /// linha vira um ImportacaoItem (que valida o produto e os números) e a grade mostra os itens
    /// aceitos. A etiqueta (sTag) e a origem (sOrigem, "SEBU" para orçamento) identificam a importação
    /// para quem a chamou; OK só fecha quando há itens aceitos e nenhuma linha recusada.
    /// </summary>
    public class frmImportacao_PV : XtraForm
    {
        private readonly string myTag;
        private readonly string myOrigem;
        private readonly CALTARIXImportador myImportador = new CALTARIXImportador();
        private readonly GridControl gridControl_Itens = new GridControl();
        private readonly GridView gridView_Itens = new GridView();
        private readonly List<ImportacaoItem> myItens = new List<ImportacaoItem>();
        private int myRecusados;
        private ConexaoSqlClient myConexao;

        public frmImportacao_PV(string sTag, string sOrigem)
        {
            myTag = sTag ?? string.Empty;
            myOrigem = sOrigem ?? string.Empty;

            this.Text = "Importação de Itens";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Size = new System.Drawing.Size(900, 600);

            gridControl_Itens.MainView = gridView_Itens;
            gridView_Itens.GridControl = gridControl_Itens;
            gridControl_Itens.Dock = DockStyle.Bottom;
            gridControl_Itens.Height = 250;
            gridControl_Itens.DataSource = myItens;
            myImportador.Dock = DockStyle.Fill;

            PanelControl oRodape = new PanelControl { Dock = DockStyle.Bottom, Height = 34 };
            SimpleButton oOk = new SimpleButton { Text = "Importar", Dock = DockStyle.Right, Width = 100 };
            SimpleButton oCancelar = new SimpleButton { Text = "Cancelar", Dock = DockStyle.Right, Width = 100, DialogResult = DialogResult.Cancel };
            oRodape.Controls.Add(oOk);
            oRodape.Controls.Add(oCancelar);

            this.Controls.Add(myImportador);
            this.Controls.Add(gridControl_Itens);
            this.Controls.Add(oRodape);
            this.CancelButton = oCancelar;

            myImportador.CALTARIX_Iniciar += (s, e) =>
            {
                myItens.Clear();
                myRecusados = 0;
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            };
            myImportador.CALTARIX_Validar += (s, e) =>
            {
                ImportacaoItem oItem = new ImportacaoItem(myConexao, e);
                // The row is accepted when the item left no message on it.
                e.Sucesso = string.IsNullOrEmpty(e.Mensagem_Erro);
                if (e.Sucesso) myItens.Add(oItem);
                else myRecusados++;
            };
            myImportador.CALTARIX_Terminar += (s, e) =>
            {
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open) myConexao.Fechar();
                gridView_Itens.RefreshData();
            };
            oOk.Click += (s, e) => Importar();
        }

        private void Importar()
        {
            if (myItens.Count == 0 || myRecusados > 0)
            {
                Util.Mensagem.Exibir_Aviso(myItens.Count == 0 ? "Nenhum item foi lido da planilha." : "Há linhas recusadas na planilha: corrija-as e leia de novo.");
                return;
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}

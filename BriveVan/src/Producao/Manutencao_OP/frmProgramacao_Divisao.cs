// Written from its caller (uscManutencao_OP_Programacoes, "Dividir Programação") and the business classes it drives,
// Negocios' OP_Programacao.MergeSplit.Split and Ordem_Producao_Programacao.Dividir_Programacao: Carregar loads the
// programming and its split (a failure, such as a concluded programming, is returned rather than thrown, and the caller
// shows it); the dialog starts with two destinations, each with its quantity (editable) and the sequence the split
// recalculates; Adicionar/Remover change the destinations. On Salvar each destination takes the appointments and the
// allocated raw materials in the proportion of its quantity to the original's, and Dividir_Programacao writes them
// (it refuses fewer than two destinations or quantities that do not add up to the original).
using System;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Producao.OP_Programacao.MergeSplit;
using BriveVan.Objetos;
using DevExpress.XtraEditors;

namespace BriveVan.Producao.Manutencao_OP
{
    public class frmProgramacao_Divisao : XtraForm
    {
        private readonly LabelControl labelControl_Origem = new LabelControl { Location = new Point(12, 12), Name = "labelControl_Origem" };
        private readonly SimpleButton simpleButton_Adicionar = new SimpleButton { Text = "Adicionar", Location = new Point(12, 32), Width = 90, Name = "simpleButton_Adicionar" };
        private readonly SimpleButton simpleButton_Remover = new SimpleButton { Text = "Remover", Location = new Point(108, 32), Width = 90, Name = "simpleButton_Remover" };
        private readonly DevExpress.XtraGrid.GridControl gridControl_Destinos = new DevExpress.XtraGrid.GridControl { Location = new Point(12, 62), Size = new Size(456, 200), Name = "gridControl_Destinos" };
        private readonly DevExpress.XtraGrid.Views.Grid.GridView gridView_Destinos = new DevExpress.XtraGrid.Views.Grid.GridView();
        private CALTARIX.ConexaoSqlClient myConexao;
        private Split mySplit;

        public frmProgramacao_Divisao()
        {
            Text = "Dividir Programação";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(480, 274);
            Controls.Add(labelControl_Origem);
            Controls.Add(simpleButton_Adicionar);
            Controls.Add(simpleButton_Remover);
            gridView_Destinos.GridControl = gridControl_Destinos;
            gridView_Destinos.Name = "gridView_Destinos";
            gridControl_Destinos.MainView = gridView_Destinos;
            gridControl_Destinos.ViewCollection.Add(gridView_Destinos);
            Controls.Add(gridControl_Destinos);
            simpleButton_Adicionar.Click += (s, e) => { mySplit?.Adicionar_Programacao(); Atualizar_Grid(); };
            simpleButton_Remover.Click += (s, e) =>
            {
                if (mySplit == null || gridView_Destinos.FocusedRowHandle < 0) return;
                mySplit.Remover_Programacao(gridView_Destinos.GetDataSourceRowIndex(gridView_Destinos.FocusedRowHandle));
                Atualizar_Grid();
            };
            // A new quantity moves the sequences of the destinations after it.
            gridView_Destinos.CellValueChanged += (s, e) => { mySplit?.Calcular_Sequencias(); gridControl_Destinos.RefreshDataSource(); };
            FormClosed += (s, e) => myConexao?.Fechar();
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, false);
        }

        public Exception Carregar(clsOrdem_Producao_Programacao objProgramacao)
        {
            try
            {
                // The split reads the programming's order, appointments and allocations through this connection, here
                // and when it imports them on Salvar; it stays open while the dialog is.
                myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                clsOrdem_Producao_Programacao objOrigem = new clsOrdem_Producao_Programacao(Util.Sessao.Sessao_Atual, myConexao) { ID = objProgramacao.ID };
                objOrigem.Carregar();
                mySplit = new Split(objOrigem);
                mySplit.Adicionar_Programacao();
                mySplit.Adicionar_Programacao();
                labelControl_Origem.Text = string.Format("Programação {0} - sequência {1} - quantidade {2:N2}", objOrigem.ID, objOrigem.Sequencia, objOrigem.Quantidade);
                Atualizar_Grid();
                return null;
            }
            catch (Exception ex)
            {
                myConexao?.Fechar();
                myConexao = null;
                return ex;
            }
        }

        private void Atualizar_Grid()
        {
            if (mySplit == null) return;
            gridControl_Destinos.DataSource = null;
            gridControl_Destinos.DataSource = mySplit.Programacoes_Destino;
            gridView_Destinos.PopulateColumns();
            foreach (DevExpress.XtraGrid.Columns.GridColumn objColuna in gridView_Destinos.Columns)
                objColuna.OptionsColumn.AllowEdit = objColuna.FieldName == "Quantidade";
        }

        private void Salvar()
        {
            gridView_Destinos.CloseEditor();
            gridView_Destinos.UpdateCurrentRow();
            mySplit.Calcular_Sequencias();
            decimal dOriginal = mySplit.Programacao_Original.Quantidade;
            for (int i = 0; i < mySplit.Programacoes_Destino.Count; i++)
            {
                decimal dFator = dOriginal == 0 ? 0 : mySplit.Programacoes_Destino[i].Quantidade / dOriginal;
                mySplit.Importar_Apontamentos(i, dFator);
                mySplit.Importar_Materias_Primas_Alocadas(i, dFator);
            }

            Util.Trabalho.Iniciar(true);
            Exception objErro = BriveVan.Negocios.Producao.OP_Programacao.Ordem_Producao_Programacao.Dividir_Programacao(mySplit);
            Util.Trabalho.Descansar();
            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro, null);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

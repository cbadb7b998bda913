// Written from its caller (uscFicha_Circulante_Rotas_Ficha, "add raw material" of an operation): no part holds the
// dialog that assigns a component to one operation of the route sheet. It lists the order's components still
// pending assignment (Ficha_Circulante.Pegar_Componentes_Pendentes_Atribuicao_Na_Ficha), takes the quantity, and
// assigns the chosen component to the operation (Ficha_Circulante.Atribuir_Componente); OK closes it.
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Util;

namespace BriveVan.Producao.Manutencao_OP.Ficha_Circulante
{
    /// <summary>
    /// Lets the user pick one pending component and a quantity, then assigns that component to the
    /// route-sheet operation. Ficha_Circulante and Ficha must be set before Carregar runs. Carregar
    /// fills the grid and proposes a quantity, and focusing another row proposes one again from
    /// that row. The save action, Atribuir, needs a focused row with prod_pkey and a positive
    /// quantity. It calls Atribuir_Componente with the sheet's key and closes with OK only when no
    /// error comes back. Carregar returns its errors to the caller, while Atribuir reports its
    /// errors itself and leaves the dialog open.
    /// </summary>
    public class frmFicha_Circulante_Atribuir_MP : XtraForm
    {
        private readonly GridControl gridControl_Componentes = new GridControl();
        private readonly GridView gridView_Componentes = new GridView();
        private readonly SpinEdit spinEdit_Quantidade = new SpinEdit();

        public Negocios.Producao.Ficha_Circulante Ficha_Circulante { get; set; }
        public Negocios.Producao.Ficha_Circulante.Ficha Ficha { get; set; }

        public frmFicha_Circulante_Atribuir_MP()
        {
            Text = "Atribuir Matéria-Prima";
            Width = 720;
            Height = 460;
            StartPosition = FormStartPosition.CenterParent;

            gridControl_Componentes.MainView = gridView_Componentes;
            gridControl_Componentes.Dock = DockStyle.Fill;
            // Each change of focus replaces the quantity with the new row's pending amount, which
            // discards anything the user typed.
            gridView_Componentes.FocusedRowChanged += (s, e) => Sugerir_Quantidade();

            TableLayoutPanel rodape = new TableLayoutPanel { Dock = DockStyle.Bottom, ColumnCount = 2, Height = 30 };
            // The first column is a fixed 120 pixels wide for the label, and the spin editor fills
            // the rest.
            rodape.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120));
            rodape.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            rodape.Controls.Add(new LabelControl { Text = "Quantidade", AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            spinEdit_Quantidade.Dock = DockStyle.Fill;
            spinEdit_Quantidade.Properties.MinValue = 0;
            spinEdit_Quantidade.Properties.MaxValue = 999999999;
            // The value starts as a decimal zero, so Atribuir's Convert.ToDecimal gets a decimal
            // even before any row is focused.
            spinEdit_Quantidade.EditValue = 0M;
            rodape.Controls.Add(spinEdit_Quantidade, 1, 0);

            Controls.Add(gridControl_Componentes);
            Controls.Add(rodape);

            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Atribuir, false);
        }

        /// <summary>Loads the components still pending assignment in the order (or schedule) of the route sheet.</summary>
        public Exception Carregar()
        {
            try
            {
                // If Ficha or Ficha_Circulante is null, the exception is caught and returned like
                // any other error.
                Text = "Atribuir Matéria-Prima - " + Ficha.GridCol_Operacao_Numero + " " + Ficha.GridCol_oper_desc;
                Exception erro = Ficha_Circulante.Pegar_Componentes_Pendentes_Atribuicao_Na_Ficha(out DataTable dados);
                // When the load fails, the grid keeps its earlier data source.
                if (erro != null)
                    return erro;
                gridControl_Componentes.DataSource = dados;
                // This runs after binding so that the first focused row can seed the quantity.
                // With no rows, the quantity stays as it was.
                Sugerir_Quantidade();
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        private DataRow Linha_Focada()
        {
            // Returns null when no row is focused.
            return gridView_Componentes.GetFocusedDataRow();
        }

        /// <summary>The quantity starts at what the focused row still has pending, when the row carries it.</summary>
        private void Sugerir_Quantidade()
        {
            DataRow linha = Linha_Focada();
            if (linha == null)
                return;
            // The first column whose name contains "qtde" in any letter case and whose value
            // parses wins. For example, with columns prod_pkey and qtde_pendente = 4.5 the
            // quantity becomes 4.5. A DBNull converts to an empty string, fails the parse and is
            // skipped. Both the conversion and the parse use the current culture, so the decimal
            // separator round-trips.
            foreach (DataColumn coluna in linha.Table.Columns)
            {
                if (coluna.ColumnName.IndexOf("qtde", StringComparison.OrdinalIgnoreCase) >= 0 && decimal.TryParse(Convert.ToString(linha[coluna]), out decimal dQuantidade))
                {
                    spinEdit_Quantidade.EditValue = dQuantidade;
                    return;
                }
            }
        }

        private void Atribuir()
        {
            DataRow linha = Linha_Focada();
            // Without a prod_pkey column there is no product key to send, so this case is handled
            // the same as having no row.
            if (linha == null || !linha.Table.Columns.Contains("prod_pkey"))
            {
                Mensagem.Exibir_Aviso("Selecione o componente.");
                return;
            }
            // A null EditValue counts as zero. The spinner allows 0, but zero is rejected here, so
            // the quantity must be above zero.
            decimal dQuantidade = Convert.ToDecimal(spinEdit_Quantidade.EditValue ?? 0M);
            if (dQuantidade <= 0M)
            {
                Mensagem.Exibir_Aviso("Informe a quantidade.");
                return;
            }
            try
            {
                // Sends the sheet key from Ficha, the focused product key as a string, and the
                // quantity.
                Exception erro = Ficha_Circulante.Atribuir_Componente(Ficha.GridCol_flcr_pkey, Convert.ToString(linha["prod_pkey"]), dQuantidade);
                if (erro != null)
                {
                    Erros.Processar_Erro(erro, null);
                    return;
                }
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // Any throw is reported, and the dialog stays open with the same choices for
                // another try.
                Erros.Processar_Erro(ex, null);
            }
        }
    }
}

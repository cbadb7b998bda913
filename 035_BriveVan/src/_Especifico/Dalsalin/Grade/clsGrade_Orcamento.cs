using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Negocios.Vendas.Orcamento;
using BriveVan.Objetos;

namespace BriveVan._Especifico.Dalsalin.Grade
{
    /// <summary>
    /// Grade de opções do orçamento (específico Dalsalin): a janela em que o usuário monta a grade de
    /// produtos, com quantidade e unitário de cada um, o prazo de entrega e se os itens fora da grade
    /// saem. O resultado vai para Orcamento.Dalsalin_Aplicar_Grade.
    /// </summary>
    public class clsGrade_Orcamento
    {
        /// <summary>
        /// O que foi escolhido na grade.
        /// </summary>
        public class Escolha
        {
            public List<Orcamento.Dalsalin_Grade_Item> Escolhidos { get; set; } = new List<Orcamento.Dalsalin_Grade_Item>();
            /// <summary>Os produtos da grade, escolhidos ou não (quantidade zero).</summary>
            public ICollection<string> Produtos_Grade { get; set; } = new List<string>();
            public int Prazo_Entrega_Dias { get; set; }
            public bool Remover_Fora_Grade { get; set; }
        }

        /// <summary>
        /// Abre a grade com os itens atuais do orçamento e o prazo da primeira linha. Devolve false se
        /// o usuário desistir.
        /// </summary>
        public static bool Escolher(Orcamento orcamento, out Escolha escolha)
        {
            escolha = null;
            using (frmGrade oForm = new frmGrade(orcamento))
            {
                if (oForm.ShowDialog() != DialogResult.OK) return false;
                escolha = oForm.Resultado;
                return true;
            }
        }

        private class frmGrade : XtraForm
        {
            private readonly Orcamento myOrcamento;
            private readonly BindingList<Orcamento.Dalsalin_Grade_Item> myLinhas;
            private readonly GridControl gridControl_Grade = new GridControl();
            private readonly GridView gridView_Grade = new GridView();
            private readonly SpinEdit spinEdit_Prazo = new SpinEdit();
            private readonly CheckEdit checkEdit_Remover = new CheckEdit();

            public Escolha Resultado { get; private set; }

            public frmGrade(Orcamento orcamento)
            {
                myOrcamento = orcamento;
                myLinhas = new BindingList<Orcamento.Dalsalin_Grade_Item>(orcamento.Dalsalin_Itens_Atuais());

                this.Text = "Grade de Produtos";
                this.StartPosition = FormStartPosition.CenterParent;
                this.Size = new System.Drawing.Size(700, 450);

                gridControl_Grade.MainView = gridView_Grade;
                gridView_Grade.GridControl = gridControl_Grade;
                gridControl_Grade.Dock = DockStyle.Fill;
                gridControl_Grade.DataSource = myLinhas;

                PanelControl oTopo = new PanelControl { Dock = DockStyle.Top, Height = 34 };
                SimpleButton oAdicionar = new SimpleButton { Text = "Adicionar Produtos", Dock = DockStyle.Left, Width = 140 };
                LabelControl oPrazo = new LabelControl { Text = "  Prazo de Entrega (dias) ", Dock = DockStyle.Left };
                spinEdit_Prazo.Dock = DockStyle.Left;
                spinEdit_Prazo.Width = 80;
                spinEdit_Prazo.EditValue = (decimal)orcamento.Dalsalin_Prazo_Atual();
                checkEdit_Remover.Text = "Remover os itens fora da grade";
                checkEdit_Remover.Dock = DockStyle.Fill;
                oTopo.Controls.Add(checkEdit_Remover);
                oTopo.Controls.Add(spinEdit_Prazo);
                oTopo.Controls.Add(oPrazo);
                oTopo.Controls.Add(oAdicionar);

                PanelControl oRodape = new PanelControl { Dock = DockStyle.Bottom, Height = 34 };
                SimpleButton oOk = new SimpleButton { Text = "Aplicar", Dock = DockStyle.Right, Width = 100 };
                SimpleButton oCancelar = new SimpleButton { Text = "Cancelar", Dock = DockStyle.Right, Width = 100, DialogResult = DialogResult.Cancel };
                oRodape.Controls.Add(oOk);
                oRodape.Controls.Add(oCancelar);

                this.Controls.Add(gridControl_Grade);
                this.Controls.Add(oTopo);
                this.Controls.Add(oRodape);
                this.CancelButton = oCancelar;

                oAdicionar.Click += (s, e) => Adicionar();
                oOk.Click += (s, e) => Aplicar();
            }

            private void Adicionar()
            {
                CALTARIXFormularios oFormularios = new CALTARIXFormularios();
                if (!oFormularios.CALTARIX_Exibir_Buscar_Produto(out List<clsProduto> lProdutos) || lProdutos == null) return;
                foreach (clsProduto oProduto in lProdutos)
                {
                    string sProduto = (oProduto.Pkey ?? string.Empty).Trim();
                    // A product already in the grade is not listed twice.
                    if (sProduto == string.Empty || myLinhas.Any(l => string.Equals(l.Produto_ID.Trim(), sProduto, StringComparison.OrdinalIgnoreCase))) continue;
                    myLinhas.Add(new Orcamento.Dalsalin_Grade_Item { Produto_ID = sProduto, Codigo = (oProduto.Codigo ?? string.Empty).Trim() });
                }
                gridView_Grade.RefreshData();
            }

            private void Aplicar()
            {
                gridView_Grade.CloseEditor();
                List<string> lGrade = myLinhas.Select(l => l.Produto_ID.Trim()).ToList();
                bool bRemover = checkEdit_Remover.Checked;
                if (bRemover)
                {
                    // The items that leave are listed before the grade replaces them.
                    List<string> lFora = myOrcamento.Dalsalin_Itens_Fora_Grade(lGrade);
                    if (lFora.Count > 0 && Util.Mensagem.Exibir_Pergunta_Sim_Nao("Estes itens fora da grade serão removidos:" + Environment.NewLine + string.Join(Environment.NewLine, lFora) + Environment.NewLine + "Continuar?") != DialogResult.Yes)
                        return;
                }
                Resultado = new Escolha
                {
                    Escolhidos = myLinhas.ToList(),
                    Produtos_Grade = lGrade,
                    Prazo_Entrega_Dias = Convert.ToInt32(spinEdit_Prazo.Value),
                    Remover_Fora_Grade = bRemover
                };
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}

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
    /// Grade de opções do orçamento (específico Dalsalin), written from its callers: the quote screen's grade
    /// (clsGrade_Orcamento.Escolher hands it the quote being edited and takes the choice back) and the connector
    /// (UtilDalsalin.Conector_Exibir_Grade: the quote of key sTAG, sSelo_Sebu "SEBU"; the grade is applied and
    /// the quote saved here). No part holds a grade for orders (SELO).
    /// </summary>
    public class frmGrade : XtraForm
    {
        public const string cntSEBU = "SEBU";

        private readonly Orcamento myOrcamento;
        private readonly BindingList<Orcamento.Dalsalin_Grade_Item> myLinhas;
        private readonly GridControl gridControl_Grade = new GridControl();
        private readonly GridView gridView_Grade = new GridView();
        private readonly SpinEdit spinEdit_Prazo = new SpinEdit();
        private readonly CheckEdit checkEdit_Remover = new CheckEdit();
        /// <summary>Opened by the connector: the grade is applied to the quote and saved on Aplicar.</summary>
        private readonly bool myConector;
        private readonly Exception myErro_Carga;

        public clsGrade_Orcamento.Escolha Resultado { get; private set; }

        public frmGrade(Orcamento orcamento)
        {
            myOrcamento = orcamento;
            myLinhas = new BindingList<Orcamento.Dalsalin_Grade_Item>(orcamento.Dalsalin_Itens_Atuais());
            Montar();
        }

        /// <param name="sTAG">The quote's key (sebu_pkey).</param>
        /// <param name="sSelo_Sebu">The document kind: "SEBU" (quote); the grade serves no other.</param>
        public frmGrade(string sTAG, string sSelo_Sebu)
        {
            myConector = true;
            myOrcamento = new Orcamento(new clsOrcamento(Util.Sessao.Sessao_Atual) { Pkey = sTAG });
            if (!string.Equals((sSelo_Sebu ?? string.Empty).Trim(), cntSEBU, StringComparison.OrdinalIgnoreCase))
                myErro_Carga = new Exception("A grade de produtos é do orçamento (SEBU); não há grade para " + sSelo_Sebu + ".");
            else if (string.IsNullOrWhiteSpace(sTAG))
                myErro_Carga = new Exception("Nenhum orçamento foi especificado.");
            else
                myErro_Carga = myOrcamento.Carregar();

            myLinhas = new BindingList<Orcamento.Dalsalin_Grade_Item>(myErro_Carga == null ? myOrcamento.Dalsalin_Itens_Atuais() : new List<Orcamento.Dalsalin_Grade_Item>());
            Montar();
        }

        private void Montar()
        {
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
            spinEdit_Prazo.EditValue = myErro_Carga == null ? (decimal)myOrcamento.Dalsalin_Prazo_Atual() : 0M;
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

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The connector's quote that could not be read is reported and the grade closes unchanged.
            if (myErro_Carga != null)
            {
                Util.Erros.Processar_Erro(myErro_Carga, null);
                this.DialogResult = DialogResult.Cancel;
                this.BeginInvoke((Action)this.Close);
            }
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
            Resultado = new clsGrade_Orcamento.Escolha
            {
                Escolhidos = myLinhas.ToList(),
                Produtos_Grade = lGrade,
                Prazo_Entrega_Dias = Convert.ToInt32(spinEdit_Prazo.Value),
                Remover_Fora_Grade = bRemover
            };

            if (myConector && !Aplicar_e_Salvar()) return;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The connector's quote takes the grade and is saved, as the quote screen does on its save; an
        /// error (a rule asking for authorization included) is shown and the grade stays open.
        /// </summary>
        private bool Aplicar_e_Salvar()
        {
            Util.Trabalho.Iniciar(true);
            Exception oErro = myOrcamento.Dalsalin_Aplicar_Grade(Resultado.Escolhidos, Resultado.Produtos_Grade, Resultado.Prazo_Entrega_Dias, Resultado.Remover_Fora_Grade, out int iQuantidade, out var lRegras, out List<string> lAlertas);
            if (oErro == null) oErro = myOrcamento.Salvar();
            Util.Trabalho.Descansar();

            if (oErro != null)
            {
                Util.Erros.Processar_Erro(oErro, null);
                return false;
            }

            List<string> lMensagens = new List<string> { $"{iQuantidade} itens aplicados pela grade." };
            lMensagens.AddRange(lAlertas);
            Util.Mensagem.Exibir_Aviso(string.Join(Environment.NewLine, lMensagens));
            return true;
        }
    }
}

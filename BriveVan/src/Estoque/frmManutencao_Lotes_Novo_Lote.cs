using System;
using System.Windows.Forms;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;
using DevExpress.XtraEditors;

namespace BriveVan.Estoque
{
    /// <summary>
    /// Written from its caller (uscManutencao_Lotes_Entrada_Saida, "Adicionar" / "Editar"): the values of a lot to add
    /// or to change. Product, lot number (typed or scanned, or taken from the product's next number when the numbering is
    /// "Sequência numérica"), length, width, quantity, location and validity (empty: none). "Adicionar" closes with OK;
    /// "Adicionar e continuar" closes with OK and Retorno Manter_Aberto, so the panel shows the dialog again for the next
    /// lot. Preparar_Alteracao turns it into the change of an existing lot: the product stays fixed, the number is typed
    /// and there is one "Salvar" button.
    /// </summary>
    public class frmManutencao_Lotes_Novo_Lote : XtraForm
    {
        public enum eMetodo { Manual_Com_Bipagem = 0, Sequencia_Numerica = 1 }

        public enum eRetorno { Fechar = 0, Manter_Aberto = 1 }

        private CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto = new CALTARIXFiltro_Produto_Persistencia_Single { Name = "caltarixFiltro_Produto", Dock = DockStyle.Top };
        private RadioGroup radioGroup_Metodo = new RadioGroup { Name = "radioGroup_Metodo", Dock = DockStyle.Top, Height = 30 };
        private TextEdit textEdit_Lote = new TextEdit { Name = "textEdit_Lote", Dock = DockStyle.Top };
        private SpinEdit spinEdit_Comprimento = new SpinEdit { Name = "spinEdit_Comprimento", Dock = DockStyle.Top };
        private SpinEdit spinEdit_Largura = new SpinEdit { Name = "spinEdit_Largura", Dock = DockStyle.Top };
        private SpinEdit spinEdit_Quantidade = new SpinEdit { Name = "spinEdit_Quantidade", Dock = DockStyle.Top };
        private TextEdit textEdit_Localizacao = new TextEdit { Name = "textEdit_Localizacao", Dock = DockStyle.Top };
        private DateEdit dateEdit_Validade = new DateEdit { Name = "dateEdit_Validade", Dock = DockStyle.Top };
        private SimpleButton simpleButton_Adicionar = new SimpleButton { Name = "simpleButton_Adicionar", Text = "Adicionar", Dock = DockStyle.Right, Width = 100 };
        private SimpleButton simpleButton_Continuar = new SimpleButton { Name = "simpleButton_Continuar", Text = "Adicionar e continuar", Dock = DockStyle.Right, Width = 140 };

        public clsProduto Produto { get => caltarixFiltro_Produto.CALTARIX_Produto; set => caltarixFiltro_Produto.CALTARIX_Produto = value; }

        public string Lote { get => textEdit_Lote.Text.Trim(); set => textEdit_Lote.Text = value; }

        public decimal Comprimento { get => spinEdit_Comprimento.Value; set => spinEdit_Comprimento.Value = value; }

        public decimal Largura { get => spinEdit_Largura.Value; set => spinEdit_Largura.Value = value; }

        public decimal Quantidade { get => spinEdit_Quantidade.Value; set => spinEdit_Quantidade.Value = value; }

        public string Localizacao { get => textEdit_Localizacao.Text.Trim(); set => textEdit_Localizacao.Text = value; }

        public DateTime? Validade
        {
            get => dateEdit_Validade.EditValue == null ? (DateTime?)null : dateEdit_Validade.DateTime;
            set { if (value == null) dateEdit_Validade.EditValue = null; else dateEdit_Validade.DateTime = value.Value; }
        }

        public eMetodo Metodo_Sequenciamento_Lote => radioGroup_Metodo.SelectedIndex == 1 ? eMetodo.Sequencia_Numerica : eMetodo.Manual_Com_Bipagem;

        /// <summary>How the dialog was closed with OK: Manter_Aberto asks the panel to show it again for the next lot.</summary>
        public eRetorno Retorno { get; private set; } = eRetorno.Fechar;

        public frmManutencao_Lotes_Novo_Lote()
        {
            Name = "frmManutencao_Lotes_Novo_Lote";
            Text = "Lote";
            ClientSize = new System.Drawing.Size(520, 460);
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            radioGroup_Metodo.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(eMetodo.Manual_Com_Bipagem, "Manual (digitado ou bipado)"));
            radioGroup_Metodo.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(eMetodo.Sequencia_Numerica, "Sequência numérica"));
            radioGroup_Metodo.SelectedIndex = 0;
            radioGroup_Metodo.SelectedIndexChanged += (s, e) => textEdit_Lote.Enabled = Metodo_Sequenciamento_Lote == eMetodo.Manual_Com_Bipagem;
            foreach (SpinEdit objSpin in new[] { spinEdit_Comprimento, spinEdit_Largura, spinEdit_Quantidade })
            {
                objSpin.Properties.MinValue = 0;
                objSpin.Properties.MaxValue = 999999999;
            }

            SimpleButton simpleButton_Cancelar = new SimpleButton { Name = "simpleButton_Cancelar", Text = "Cancelar", Dock = DockStyle.Right, Width = 100, DialogResult = DialogResult.Cancel };
            simpleButton_Adicionar.Click += (s, e) => Confirmar(eRetorno.Fechar);
            simpleButton_Continuar.Click += (s, e) => Confirmar(eRetorno.Manter_Aberto);
            PanelControl panelControl_Botoes = new PanelControl { Name = "panelControl_Botoes", Dock = DockStyle.Bottom, Height = 36 };
            panelControl_Botoes.Controls.AddRange(new Control[] { simpleButton_Cancelar, simpleButton_Continuar, simpleButton_Adicionar });
            CancelButton = simpleButton_Cancelar;

            // Docked to the top, the last added stands first.
            Controls.AddRange(new Control[] {
                dateEdit_Validade, new LabelControl { Text = "Validade", Dock = DockStyle.Top },
                textEdit_Localizacao, new LabelControl { Text = "Localização", Dock = DockStyle.Top },
                spinEdit_Quantidade, new LabelControl { Text = "Quantidade", Dock = DockStyle.Top },
                spinEdit_Largura, new LabelControl { Text = "Largura", Dock = DockStyle.Top },
                spinEdit_Comprimento, new LabelControl { Text = "Comprimento", Dock = DockStyle.Top },
                textEdit_Lote, new LabelControl { Text = "Lote", Dock = DockStyle.Top },
                radioGroup_Metodo, new LabelControl { Text = "Numeração do lote", Dock = DockStyle.Top },
                caltarixFiltro_Produto, new LabelControl { Text = "Produto", Dock = DockStyle.Top } });
            Controls.Add(panelControl_Botoes);
        }

        /// <summary>Change of an existing lot: the product stays, the number is typed, one "Salvar" closes with OK.</summary>
        public void Preparar_Alteracao()
        {
            Text = "Alterar Lote";
            caltarixFiltro_Produto.Enabled = false;
            radioGroup_Metodo.SelectedIndex = 0;
            radioGroup_Metodo.Enabled = false;
            simpleButton_Adicionar.Text = "Salvar";
            simpleButton_Continuar.Visible = false;
        }

        private void Confirmar(eRetorno enmRetorno)
        {
            if (Produto == null)
            {
                Util.Mensagem.Exibir_Aviso("Informe o produto.");
                return;
            }
            if (Metodo_Sequenciamento_Lote == eMetodo.Manual_Com_Bipagem && string.IsNullOrWhiteSpace(Lote))
            {
                Util.Mensagem.Exibir_Aviso("Informe o lote.");
                return;
            }
            if (Quantidade <= 0)
            {
                Util.Mensagem.Exibir_Aviso("Informe a quantidade.");
                return;
            }
            Retorno = enmRetorno;
            DialogResult = DialogResult.OK;
        }
    }
}

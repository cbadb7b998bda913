// Written from its callers (frmCotacao_Online): the dialog for one item of an online quotation; no part holds it. The
// caller fills its values before showing it (edit) or nothing (new) and reads them back when it closes with OK: the
// catalogued product (null for a free-text item), the quotation type (Tipo / Tipo_ID, "-1" and "<NÃO DEFINIDO>" when none,
// as frmCotacao_Online keeps them), code, description, unit, quantity, lead time in days and notes. Choosing a product
// fills code, description and unit from it. The types are clsCotacao_Online_Tipo.Carregar_Todos (contp_id, contp_nome).
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;

namespace BriveVan.Compras.Cotacao_Online
{
    public class frmCotacao_Online_Item : XtraForm
    {
        private const string cntTipo_Nao_Definido = "<NÃO DEFINIDO>";

        private readonly CALTARIXFiltro_Produto_Persistencia_Single filtro_Produto = new CALTARIXFiltro_Produto_Persistencia_Single();
        private readonly ComboBoxEdit comboBoxEdit_Tipo = new ComboBoxEdit();
        private readonly TextEdit textEdit_Codigo = new TextEdit();
        private readonly TextEdit textEdit_Descricao = new TextEdit();
        private readonly TextEdit textEdit_UN = new TextEdit();
        private readonly SpinEdit spinEdit_Quantidade = new SpinEdit();
        private readonly SpinEdit spinEdit_Prazo = new SpinEdit();
        private readonly MemoEdit memoEdit_Observacoes = new MemoEdit();

        #region Propriedades

        public clsProduto Produto { get => filtro_Produto.CALTARIX_Produto; set => filtro_Produto.CALTARIX_Produto = value; }

        /// <summary>The type's ID; "-1" when none is chosen.</summary>
        public string Tipo_ID
        {
            get => comboBoxEdit_Tipo.SelectedItem == null ? "-1" : Dicionario.Pegar_Chave(comboBoxEdit_Tipo.SelectedItem);
            set => comboBoxEdit_Tipo.CALTARIX_Posicionar_Item(value ?? "-1");
        }

        /// <summary>The type's name as the items' grid shows it.</summary>
        public string Tipo => comboBoxEdit_Tipo.SelectedItem == null ? cntTipo_Nao_Definido : comboBoxEdit_Tipo.CALTARIX_Pegar_Item().Descricao;

        public string Codigo { get => textEdit_Codigo.Text.Trim(); set => textEdit_Codigo.Text = value; }
        public string Descricao { get => textEdit_Descricao.Text.Trim(); set => textEdit_Descricao.Text = value; }
        public string UN { get => textEdit_UN.Text.Trim(); set => textEdit_UN.Text = value; }
        public decimal Quantidade { get => Convert.ToDecimal(spinEdit_Quantidade.EditValue ?? 0M); set => spinEdit_Quantidade.EditValue = value; }
        public int Prazo { get => Convert.ToInt32(spinEdit_Prazo.EditValue ?? 0M); set => spinEdit_Prazo.EditValue = (decimal)value; }
        public string Observacoes { get => memoEdit_Observacoes.Text ?? string.Empty; set => memoEdit_Observacoes.Text = value; }

        #endregion

        public frmCotacao_Online_Item()
        {
            Text = "Item da Cotação";
            Name = "frmCotacao_Online_Item";
            Width = 560;
            Height = 420;
            StartPosition = FormStartPosition.CenterParent;

            TableLayoutPanel campos = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            campos.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120));
            campos.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            Adicionar_Campo(campos, "Produto", filtro_Produto);
            Adicionar_Campo(campos, "Tipo", comboBoxEdit_Tipo);
            Adicionar_Campo(campos, "Código", textEdit_Codigo);
            Adicionar_Campo(campos, "Descrição", textEdit_Descricao);
            Adicionar_Campo(campos, "Unidade", textEdit_UN);
            Adicionar_Campo(campos, "Quantidade", spinEdit_Quantidade);
            Adicionar_Campo(campos, "Prazo (dias)", spinEdit_Prazo);
            Adicionar_Campo(campos, "Observações", memoEdit_Observacoes);
            memoEdit_Observacoes.Height = 80;
            spinEdit_Quantidade.Properties.MaxValue = 999999999;
            spinEdit_Quantidade.EditValue = 0M;
            spinEdit_Prazo.Properties.IsFloatValue = false;
            spinEdit_Prazo.Properties.MaxValue = 9999;
            spinEdit_Prazo.EditValue = 0M;
            comboBoxEdit_Tipo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            Controls.Add(campos);

            filtro_Produto.CALTARIX_Controle_CALTARIXPersistencia_Single.CALTARIX_Carregou += (s, e) => Preencher_Pelo_Produto();

            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Confirmar, false);

            ConexaoSqlClient conexao = null;
            try
            {
                conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                comboBoxEdit_Tipo.CALTARIX_Adicionar_Item("-1", cntTipo_Nao_Definido);
                foreach (DataRow objRow in clsCotacao_Online_Tipo.Carregar_Todos(conexao).Tables[0].Rows)
                    comboBoxEdit_Tipo.CALTARIX_Adicionar_Item(objRow["contp_id"].ToString(), objRow["contp_nome"].ToString());
                comboBoxEdit_Tipo.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                conexao?.Fechar();
            }
        }

        private static void Adicionar_Campo(TableLayoutPanel campos, string sRotulo, Control controle)
        {
            int iLinha = campos.RowCount++;
            campos.Controls.Add(new LabelControl { Text = sRotulo, AutoSize = true, Anchor = AnchorStyles.Left }, 0, iLinha);
            controle.Dock = DockStyle.Fill;
            campos.Controls.Add(controle, 1, iLinha);
        }

        /// <summary>A chosen product gives the item its code, description and unit.</summary>
        private void Preencher_Pelo_Produto()
        {
            clsProduto objProduto = Produto;
            if (objProduto == null) return;
            Codigo = objProduto.Codigo;
            Descricao = objProduto.Descricao;
            UN = objProduto.Unidade_Medida?.ID ?? string.Empty;
        }

        /// <summary>The description and a quantity above zero are required; then the dialog closes with OK.</summary>
        private void Confirmar()
        {
            if (string.IsNullOrWhiteSpace(Descricao))
            {
                Util.Mensagem.Exibir_Aviso("Informe a descrição do item.");
                return;
            }
            if (Quantidade <= 0)
            {
                Util.Mensagem.Exibir_Aviso("Informe a quantidade do item.");
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

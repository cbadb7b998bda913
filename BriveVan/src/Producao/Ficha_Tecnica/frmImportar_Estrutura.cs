// Written from its callers (uscFicha_Tecnica_Estrutura_Itens.cs, uscFicha_Tecnica_Estrutura_Itens.2.cs): the dialog
// that imports another product's structure into the current one. The user picks the source product and the method of
// Negocios' Estrutura.Importar_Estrutura_Params (simple copy, simple or recursive replication) with what replication
// uses (code scheme, new manufacturer, new product type, a term to find and replace in the descriptions, whether the
// source product itself is replicated). On OK the caller reads them (Produto is loaded with its connection, so its
// Ficha_Tecnica is at hand) and runs the import; Estrutura checks the method and the code scheme.
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Negocios.Producao.Estrutura;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace BriveVan.Producao.Ficha_Tecnica
{
    /// <summary>
    /// Collects import options only and writes nothing itself. The public properties keep their
    /// defaults unless Confirmar runs, so the caller should read them only after an OK result.
    /// </summary>
    public class frmImportar_Estrutura : XtraForm
    {
        private readonly CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto = new CALTARIXFiltro_Produto_Persistencia_Single();
        private readonly RadioGroup radioGroup_Metodo = new RadioGroup();
        private readonly ComboBoxEdit comboBoxEdit_Padrao_Codigo = new ComboBoxEdit();
        private readonly CALTARIXFiltro_Fabricante_searchLookUpEdit caltarixFiltro_Fabricante = new CALTARIXFiltro_Fabricante_searchLookUpEdit();
        private readonly CALTARIXFiltro_Tipo_Produto_searchLookUpEdit caltarixFiltro_Tipo_Produto = new CALTARIXFiltro_Tipo_Produto_searchLookUpEdit();
        private readonly TextEdit textEdit_Termo_Localizar = new TextEdit();
        private readonly TextEdit textEdit_Termo_Substituir = new TextEdit();
        private readonly CheckEdit checkEdit_Incluir_Produto_Pai = new CheckEdit();

        /// <summary>
        /// Loaded from the chosen product's key in Confirmar. It stays null while the dialog has
        /// not been confirmed.
        /// </summary>
        public clsProduto Produto { get; private set; }
        /// <summary>
        /// Starts as Indefinido and is replaced by the radio group's value on OK.
        /// </summary>
        public Estrutura.Importar_Estrutura_Params.eMetodo_Importacao Metodo_Importacao { get; private set; } = Estrutura.Importar_Estrutura_Params.eMetodo_Importacao.Indefinido;
        /// <summary>
        /// Null when no scheme was picked or the "-1" entry was chosen. Otherwise it holds only the
        /// scheme's ID.
        /// </summary>
        public clsProduto_Esquema_Codigo Padrao_de_Codigo { get; private set; }
        public clsFabricante Novo_Fabricante { get; private set; }
        public clsTipo_Produto Novo_Tipo_Produto { get; private set; }
        /// <summary>
        /// Both terms are copied as typed, without trimming, and default to empty.
        /// </summary>
        public string Nova_Descricao_Termo_Localizar { get; private set; } = string.Empty;
        public string Nova_Descricao_Termo_Substituir { get; private set; } = string.Empty;
        public bool Replicar_Incluindo_Produto_Pai { get; private set; }

        public frmImportar_Estrutura()
        {
            Text = "Ficha Técnica - Importar Estrutura de Outro Produto";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(520, 330);
            // Adicionar puts a label at the given top and its control 16 pixels lower, 496 pixels
            // wide. That leaves a 12-pixel margin on both sides of the 520-pixel client area (12 +
            // 496 = 508).
            Adicionar("Produto de origem", caltarixFiltro_Produto, 12);
            radioGroup_Metodo.Properties.Items.AddRange(new[] {
                new RadioGroupItem(Estrutura.Importar_Estrutura_Params.eMetodo_Importacao.Copia_Simples, "Cópia simples (itens do primeiro nível)"),
                new RadioGroupItem(Estrutura.Importar_Estrutura_Params.eMetodo_Importacao.Replicacao_Simples, "Replicação simples"),
                new RadioGroupItem(Estrutura.Importar_Estrutura_Params.eMetodo_Importacao.Replicacao_Recursiva, "Replicação recursiva") });
            // With the first method preselected, EditValue holds an enum value from the start,
            // which Confirmar casts directly.
            radioGroup_Metodo.EditValue = Estrutura.Importar_Estrutura_Params.eMetodo_Importacao.Copia_Simples;
            radioGroup_Metodo.Height = 70;
            Adicionar("Método", radioGroup_Metodo, 56);
            Adicionar("Padrão de código (replicação)", comboBoxEdit_Padrao_Codigo, 146);
            Adicionar("Novo fabricante (replicação)", caltarixFiltro_Fabricante, 190);
            // The product type lookup fills the right half of the manufacturer row. Left 264 plus
            // width 244 ends at 508, and top 206 is the row's label top of 190 plus the 16 that
            // Adicionar uses.
            caltarixFiltro_Tipo_Produto.Left = 264;
            caltarixFiltro_Tipo_Produto.Width = 244;
            // This must come after Adicionar, which set the width to 496. The manufacturer lookup
            // then ends at 256 (12 + 244), leaving an 8-pixel gap before the type lookup at 264.
            caltarixFiltro_Fabricante.Width = 244;
            Controls.Add(caltarixFiltro_Tipo_Produto);
            caltarixFiltro_Tipo_Produto.Top = 206;
            Controls.Add(new LabelControl { Text = "Novo tipo de produto (replicação)", Location = new Point(264, 190) });
            Adicionar("Localizar na descrição", textEdit_Termo_Localizar, 234);
            // Same split as the manufacturer row. The find term is narrowed after Adicionar, and
            // the replace term sits in the right half, 16 pixels below its label at 234.
            textEdit_Termo_Localizar.Width = 244;
            textEdit_Termo_Substituir.Location = new Point(264, 250);
            textEdit_Termo_Substituir.Width = 244;
            Controls.Add(textEdit_Termo_Substituir);
            Controls.Add(new LabelControl { Text = "Substituir por", Location = new Point(264, 234) });
            checkEdit_Incluir_Produto_Pai.Text = "Replicar incluindo o produto de origem";
            checkEdit_Incluir_Produto_Pai.Location = new Point(12, 280);
            checkEdit_Incluir_Produto_Pai.Width = 400;
            Controls.Add(checkEdit_Incluir_Produto_Pai);
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Confirmar, false);
            // The lookups are filled when the form loads. The three loads share one connection,
            // which is closed afterwards even if one of them throws.
            Load += (s, e) => Carregar();
        }

        private void Adicionar(string sRotulo, Control objControle, int iTopo)
        {
            Controls.Add(new LabelControl { Text = sRotulo, Location = new Point(12, iTopo) });
            objControle.Location = new Point(12, iTopo + 16);
            objControle.Width = 496;
            Controls.Add(objControle);
        }

        private void Carregar()
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                comboBoxEdit_Padrao_Codigo.CALTARIX_Carregar_Produto_Esquema_Codigo(objConexao, true);
                caltarixFiltro_Fabricante.CALTARIX_Carregar(objConexao);
                caltarixFiltro_Tipo_Produto.CALTARIX_Carregar(objConexao);
            }
            catch (System.Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                objConexao?.Fechar();
            }
        }

        /// <summary>
        /// Validates, then copies every control's state into the public properties and closes with
        /// OK. If no product is chosen, nothing is copied and the dialog stays open.
        /// </summary>
        private void Confirmar()
        {
            // The caller reads the product's key and structure right after OK, so a product must be chosen.
            if (caltarixFiltro_Produto.CALTARIX_Produto == null)
            {
                Util.Mensagem.Exibir_Aviso("Informe o produto de origem.");
                return;
            }
            Produto = new clsProduto(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao) { Pkey = caltarixFiltro_Produto.CALTARIX_Produto.Pkey };
            Produto.Carregar();
            Metodo_Importacao = (Estrutura.Importar_Estrutura_Params.eMetodo_Importacao)radioGroup_Metodo.EditValue;
            var objEsquema = comboBoxEdit_Padrao_Codigo.CALTARIX_Pegar_Item();
            // Example: an empty pick or the key "-1" gives null. A key such as "7" gives a scheme
            // object carrying only that ID.
            Padrao_de_Codigo = objEsquema == null || objEsquema.Chave == "-1" ? null : new clsProduto_Esquema_Codigo(Util.Sessao.Sessao_Atual) { ID = objEsquema.Chave };
            // Passed through from the lookup without checks, unlike the product type, which is
            // rebuilt from its key.
            Novo_Fabricante = caltarixFiltro_Fabricante.Fabricante;
            // A blank or whitespace key gives null. Otherwise the result is a type object holding
            // only the key.
            Novo_Tipo_Produto = string.IsNullOrWhiteSpace(caltarixFiltro_Tipo_Produto.Tipo_Produto_Pkey) ? null : new clsTipo_Produto(Util.Sessao.Sessao_Atual) { ID = caltarixFiltro_Tipo_Produto.Tipo_Produto_Pkey };
            Nova_Descricao_Termo_Localizar = textEdit_Termo_Localizar.Text;
            Nova_Descricao_Termo_Substituir = textEdit_Termo_Substituir.Text;
            Replicar_Incluindo_Produto_Pai = checkEdit_Incluir_Produto_Pai.Checked;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

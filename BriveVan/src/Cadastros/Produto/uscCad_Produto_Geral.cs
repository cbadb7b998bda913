/*
 * Shows and edits the general data and classification flags of one clsProduto. Carregar copies the
 * object's fields into seven text boxes and seven check boxes, and Salvar copies them back into
 * the same object. Limpar resets them to blank and unchecked without touching the object.
 * Interceptar_Duplicacao also writes to the controls only, so its values reach the product when
 * Salvar runs after it. Produto must be set before Carregar or Salvar.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXCadastroCRUD;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Produto
{
    /// <summary>
    /// "Geral" section of the product register: nickname, GTIN, manufacturer code, location, dimensions, finish and designer, and how the product is classified (bought, made, service, raw material, finished, own use, imported).
    /// </summary>
    public class uscCad_Produto_Geral : DevExpress.XtraEditors.XtraUserControl, I_uscCad_Produto
    {
        /// <summary>
        /// This is the one object every load and save goes through; replacing it through Produto
        /// redirects the next Carregar and Salvar.
        /// </summary>
        private clsProduto myProduto;
        private DevExpress.XtraEditors.TextEdit textEdit_Apelido = new DevExpress.XtraEditors.TextEdit { Dock = DockStyle.Top, Name = "textEdit_Apelido" };
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo_GTIN = new DevExpress.XtraEditors.TextEdit { Dock = DockStyle.Top, Name = "textEdit_Codigo_GTIN" };
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo_Fabricante = new DevExpress.XtraEditors.TextEdit { Dock = DockStyle.Top, Name = "textEdit_Codigo_Fabricante" };
        private DevExpress.XtraEditors.TextEdit textEdit_Localizacao = new DevExpress.XtraEditors.TextEdit { Dock = DockStyle.Top, Name = "textEdit_Localizacao" };
        private DevExpress.XtraEditors.TextEdit textEdit_Dimensoes = new DevExpress.XtraEditors.TextEdit { Dock = DockStyle.Top, Name = "textEdit_Dimensoes" };
        private DevExpress.XtraEditors.TextEdit textEdit_Acabamento = new DevExpress.XtraEditors.TextEdit { Dock = DockStyle.Top, Name = "textEdit_Acabamento" };
        private DevExpress.XtraEditors.TextEdit textEdit_Designer = new DevExpress.XtraEditors.TextEdit { Dock = DockStyle.Top, Name = "textEdit_Designer" };
        /// <summary>
        /// Seven independent check boxes: the code sets each one on its own, so any combination,
        /// including none or all, can be saved.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit checkEdit_Comprado = new DevExpress.XtraEditors.CheckEdit { Dock = DockStyle.Top, Name = "checkEdit_Comprado", Text = "Comprado" };
        private DevExpress.XtraEditors.CheckEdit checkEdit_Fabricado = new DevExpress.XtraEditors.CheckEdit { Dock = DockStyle.Top, Name = "checkEdit_Fabricado", Text = "Fabricado" };
        private DevExpress.XtraEditors.CheckEdit checkEdit_Eh_Servico = new DevExpress.XtraEditors.CheckEdit { Dock = DockStyle.Top, Name = "checkEdit_Eh_Servico", Text = "Serviço" };
        private DevExpress.XtraEditors.CheckEdit checkEdit_Classificacao_Materia_Prima = new DevExpress.XtraEditors.CheckEdit { Dock = DockStyle.Top, Name = "checkEdit_Classificacao_Materia_Prima", Text = "Matéria-prima" };
        private DevExpress.XtraEditors.CheckEdit checkEdit_Classificacao_Produto_Acabado = new DevExpress.XtraEditors.CheckEdit { Dock = DockStyle.Top, Name = "checkEdit_Classificacao_Produto_Acabado", Text = "Produto acabado" };
        private DevExpress.XtraEditors.CheckEdit checkEdit_Classificacao_Consumo_Proprio = new DevExpress.XtraEditors.CheckEdit { Dock = DockStyle.Top, Name = "checkEdit_Classificacao_Consumo_Proprio", Text = "Consumo próprio" };
        private DevExpress.XtraEditors.CheckEdit checkEdit_Classificacao_Importado = new DevExpress.XtraEditors.CheckEdit { Dock = DockStyle.Top, Name = "checkEdit_Classificacao_Importado", Text = "Importado" };

        public clsProduto Produto { set { myProduto = value; } }

        public CALTARIXCadastroCRUD caltarixCadastroCRUD_Produto { get; set; }

        public uscCad_Produto_Geral()
        {
            Dock = DockStyle.Fill;
            // With every field docked to the top, AutoScroll lets a short panel scroll down to the
            // last check boxes.
            AutoScroll = true;
            // Docked controls are laid out from the last added, so the fields are added bottom first.
            Controls.Add(checkEdit_Classificacao_Importado);
            Controls.Add(checkEdit_Classificacao_Consumo_Proprio);
            Controls.Add(checkEdit_Classificacao_Produto_Acabado);
            Controls.Add(checkEdit_Classificacao_Materia_Prima);
            Controls.Add(checkEdit_Eh_Servico);
            Controls.Add(checkEdit_Fabricado);
            Controls.Add(checkEdit_Comprado);
            Controls.Add(textEdit_Designer);
            // Each label is added right after its editor, so it lands directly above that editor
            // on screen.
            Controls.Add(new Label { Text = "Designer", Dock = DockStyle.Top });
            Controls.Add(textEdit_Acabamento);
            Controls.Add(new Label { Text = "Acabamento", Dock = DockStyle.Top });
            Controls.Add(textEdit_Dimensoes);
            Controls.Add(new Label { Text = "Dimensões", Dock = DockStyle.Top });
            Controls.Add(textEdit_Localizacao);
            Controls.Add(new Label { Text = "Localização", Dock = DockStyle.Top });
            Controls.Add(textEdit_Codigo_Fabricante);
            Controls.Add(new Label { Text = "Código do fabricante", Dock = DockStyle.Top });
            Controls.Add(textEdit_Codigo_GTIN);
            Controls.Add(new Label { Text = "Código GTIN", Dock = DockStyle.Top });
            Controls.Add(textEdit_Apelido);
            // Added last, so Apelido's label sits at the very top of the panel.
            Controls.Add(new Label { Text = "Apelido", Dock = DockStyle.Top });
        }

        /// <summary>
        /// Overwrites every control with the object's current values, so anything typed but not yet
        /// saved is lost.
        /// </summary>
        public void Carregar()
        {
            textEdit_Apelido.Text = myProduto.Apelido;
            textEdit_Codigo_GTIN.Text = myProduto.Codigo_GTIN;
            textEdit_Codigo_Fabricante.Text = myProduto.Codigo_Fabricante;
            textEdit_Localizacao.Text = myProduto.Localizacao;
            textEdit_Dimensoes.Text = myProduto.Dimensoes;
            textEdit_Acabamento.Text = myProduto.Acabamento;
            textEdit_Designer.Text = myProduto.Designer;
            checkEdit_Comprado.Checked = myProduto.Comprado;
            checkEdit_Fabricado.Checked = myProduto.Fabricado;
            checkEdit_Eh_Servico.Checked = myProduto.Eh_Servico;
            checkEdit_Classificacao_Materia_Prima.Checked = myProduto.Classificacao_Materia_Prima;
            checkEdit_Classificacao_Produto_Acabado.Checked = myProduto.Classificacao_Produto_Acabado;
            checkEdit_Classificacao_Consumo_Proprio.Checked = myProduto.Classificacao_Consumo_Proprio;
            checkEdit_Classificacao_Importado.Checked = myProduto.Classificacao_Importado;
        }

        /// <summary>
        /// Needs no product, so it can run before Produto is set. The object keeps its values until
        /// Salvar copies the empty controls into it.
        /// </summary>
        public void Limpar()
        {
            textEdit_Apelido.Text = string.Empty;
            textEdit_Codigo_GTIN.Text = string.Empty;
            textEdit_Codigo_Fabricante.Text = string.Empty;
            textEdit_Localizacao.Text = string.Empty;
            textEdit_Dimensoes.Text = string.Empty;
            textEdit_Acabamento.Text = string.Empty;
            textEdit_Designer.Text = string.Empty;
            checkEdit_Comprado.Checked = false;
            checkEdit_Fabricado.Checked = false;
            checkEdit_Eh_Servico.Checked = false;
            checkEdit_Classificacao_Materia_Prima.Checked = false;
            checkEdit_Classificacao_Produto_Acabado.Checked = false;
            checkEdit_Classificacao_Consumo_Proprio.Checked = false;
            checkEdit_Classificacao_Importado.Checked = false;
        }

        /// <summary>
        /// Writes into the in-memory clsProduto only; nothing here saves to the database.
        /// </summary>
        public void Salvar()
        {
            // Text boxes hand over their text untrimmed, so surrounding spaces reach the object
            // exactly as typed.
            myProduto.Apelido = textEdit_Apelido.Text;
            myProduto.Codigo_GTIN = textEdit_Codigo_GTIN.Text;
            myProduto.Codigo_Fabricante = textEdit_Codigo_Fabricante.Text;
            myProduto.Localizacao = textEdit_Localizacao.Text;
            myProduto.Dimensoes = textEdit_Dimensoes.Text;
            myProduto.Acabamento = textEdit_Acabamento.Text;
            myProduto.Designer = textEdit_Designer.Text;
            myProduto.Comprado = checkEdit_Comprado.Checked;
            myProduto.Fabricado = checkEdit_Fabricado.Checked;
            myProduto.Eh_Servico = checkEdit_Eh_Servico.Checked;
            myProduto.Classificacao_Materia_Prima = checkEdit_Classificacao_Materia_Prima.Checked;
            myProduto.Classificacao_Produto_Acabado = checkEdit_Classificacao_Produto_Acabado.Checked;
            myProduto.Classificacao_Consumo_Proprio = checkEdit_Classificacao_Consumo_Proprio.Checked;
            myProduto.Classificacao_Importado = checkEdit_Classificacao_Importado.Checked;
        }

        /// <summary>
        /// Values of the product's own record: nothing to check here (clsProduto checks what it saves).
        /// </summary>
        public void Validar(_Util.Seguranca.clsRestricoes objRestricoes)
        {
        }

        /// <summary>
        /// Duplication interception (parameter ERP_INTERCEPTACAO_FLUXO_CAD_PRODUTO_DUPLICAR): the procedure's first
        /// row gives new values to the copied product; a column named as one of this section's clsProduto fields
        /// replaces that field's value on screen (DBNull leaves it).
        /// </summary>
        public void Interceptar_Duplicacao(DataTable dtValores)
        {
            // A null table, or one without rows, leaves every field as it is.
            if (dtValores == null || dtValores.Rows.Count == 0) return;
            // Columns are visited in table order and only row 0 is read; later rows are ignored. A
            // value that fails to convert throws and stops the loop, with the earlier columns
            // already applied.
            foreach (DataColumn objColuna in dtValores.Columns)
            {
                object oValor = dtValores.Rows[0][objColuna];
                // DBNull keeps the current screen value. For example, a row with apelido = Cópia,
                // comprado = 1 and designer = DBNull sets Apelido to Cópia, checks Comprado and
                // leaves Designer unchanged.
                if (oValor == DBNull.Value) continue;
                // The column name is lowered with the invariant culture, so APELIDO, Apelido and
                // apelido all match. A name not in this list is skipped without error.
                switch (objColuna.ColumnName.ToLowerInvariant())
                {
                    // Text fields take Convert.ToString of the value, so a number such as 7891
                    // arrives as the text 7891.
                    case "apelido": textEdit_Apelido.Text = Convert.ToString(oValor); break;
                    case "codigo_gtin": textEdit_Codigo_GTIN.Text = Convert.ToString(oValor); break;
                    case "codigo_fabricante": textEdit_Codigo_Fabricante.Text = Convert.ToString(oValor); break;
                    case "localizacao": textEdit_Localizacao.Text = Convert.ToString(oValor); break;
                    case "dimensoes": textEdit_Dimensoes.Text = Convert.ToString(oValor); break;
                    case "acabamento": textEdit_Acabamento.Text = Convert.ToString(oValor); break;
                    case "designer": textEdit_Designer.Text = Convert.ToString(oValor); break;
                    // Flags go through Convert.ToBoolean. A number is true when non-zero (1 checks
                    // the box, 0 unchecks it) and a bool passes through. Text must read True or
                    // False in any case, or the conversion throws.
                    case "comprado": checkEdit_Comprado.Checked = Convert.ToBoolean(oValor); break;
                    case "fabricado": checkEdit_Fabricado.Checked = Convert.ToBoolean(oValor); break;
                    case "eh_servico": checkEdit_Eh_Servico.Checked = Convert.ToBoolean(oValor); break;
                    case "classificacao_materia_prima": checkEdit_Classificacao_Materia_Prima.Checked = Convert.ToBoolean(oValor); break;
                    case "classificacao_produto_acabado": checkEdit_Classificacao_Produto_Acabado.Checked = Convert.ToBoolean(oValor); break;
                    case "classificacao_consumo_proprio": checkEdit_Classificacao_Consumo_Proprio.Checked = Convert.ToBoolean(oValor); break;
                    case "classificacao_importado": checkEdit_Classificacao_Importado.Checked = Convert.ToBoolean(oValor); break;
                }
            }
        }
    }
}

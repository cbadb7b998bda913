/*
 * Moves thirteen numeric fields of one clsProduto between the object and a column of spin editors.
 * Carregar fills the editors from the object, Salvar writes them back into that same object, and
 * Limpar sets every editor to 0 without touching the object. Interceptar_Duplicacao changes only
 * the editors, so its values reach the product when Salvar runs afterwards. Produto has to be set
 * before Carregar or Salvar.
 */
using System;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXCadastroCRUD;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Produto
{
    /// <summary>
    /// "Logística" section of the product register: weights, packing and product dimensions, stock levels, replacement lead time and default shelf life.
    /// </summary>
    public class uscCad_Produto_Logistica : DevExpress.XtraEditors.XtraUserControl, I_uscCad_Produto
    {
        /// <summary>
        /// Shared by Carregar and Salvar; assigning a new object through Produto points both of
        /// them at it.
        /// </summary>
        private clsProduto myProduto;
        /// <summary>
        /// Spin editors hold decimal values. Every field here takes the editor's decimal directly,
        /// except Validade_Padrao, which Salvar hands over as an int.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit spinEdit_Peso_Liquido = new DevExpress.XtraEditors.SpinEdit { Dock = DockStyle.Top, Name = "spinEdit_Peso_Liquido" };
        private DevExpress.XtraEditors.SpinEdit spinEdit_Peso_Bruto = new DevExpress.XtraEditors.SpinEdit { Dock = DockStyle.Top, Name = "spinEdit_Peso_Bruto" };
        private DevExpress.XtraEditors.SpinEdit spinEdit_Cubagem_Altura = new DevExpress.XtraEditors.SpinEdit { Dock = DockStyle.Top, Name = "spinEdit_Cubagem_Altura" };
        private DevExpress.XtraEditors.SpinEdit spinEdit_Cubagem_Largura = new DevExpress.XtraEditors.SpinEdit { Dock = DockStyle.Top, Name = "spinEdit_Cubagem_Largura" };
        private DevExpress.XtraEditors.SpinEdit spinEdit_Cubagem_Comprimento = new DevExpress.XtraEditors.SpinEdit { Dock = DockStyle.Top, Name = "spinEdit_Cubagem_Comprimento" };
        private DevExpress.XtraEditors.SpinEdit spinEdit_Dimensoes_Altura = new DevExpress.XtraEditors.SpinEdit { Dock = DockStyle.Top, Name = "spinEdit_Dimensoes_Altura" };
        private DevExpress.XtraEditors.SpinEdit spinEdit_Dimensoes_Largura = new DevExpress.XtraEditors.SpinEdit { Dock = DockStyle.Top, Name = "spinEdit_Dimensoes_Largura" };
        private DevExpress.XtraEditors.SpinEdit spinEdit_Dimensoes_Comprimento = new DevExpress.XtraEditors.SpinEdit { Dock = DockStyle.Top, Name = "spinEdit_Dimensoes_Comprimento" };
        private DevExpress.XtraEditors.SpinEdit spinEdit_Estoque_Minimo = new DevExpress.XtraEditors.SpinEdit { Dock = DockStyle.Top, Name = "spinEdit_Estoque_Minimo" };
        private DevExpress.XtraEditors.SpinEdit spinEdit_Estoque_Maximo = new DevExpress.XtraEditors.SpinEdit { Dock = DockStyle.Top, Name = "spinEdit_Estoque_Maximo" };
        private DevExpress.XtraEditors.SpinEdit spinEdit_Estoque_Seguranca = new DevExpress.XtraEditors.SpinEdit { Dock = DockStyle.Top, Name = "spinEdit_Estoque_Seguranca" };
        private DevExpress.XtraEditors.SpinEdit spinEdit_Lead_Time_Reposicao = new DevExpress.XtraEditors.SpinEdit { Dock = DockStyle.Top, Name = "spinEdit_Lead_Time_Reposicao" };
        private DevExpress.XtraEditors.SpinEdit spinEdit_Validade_Padrao = new DevExpress.XtraEditors.SpinEdit { Dock = DockStyle.Top, Name = "spinEdit_Validade_Padrao" };

        public clsProduto Produto { set { myProduto = value; } }

        public CALTARIXCadastroCRUD caltarixCadastroCRUD_Produto { get; set; }

        public uscCad_Produto_Logistica()
        {
            Dock = DockStyle.Fill;
            // AutoScroll lets the thirteen top-docked editors and their labels scroll when the
            // panel is shorter than the stack.
            AutoScroll = true;
            // Docked controls are laid out from the last added, so the fields are added bottom first.
            Controls.Add(spinEdit_Validade_Padrao);
            // Each label follows its editor in Controls, so it appears directly above that editor.
            Controls.Add(new Label { Text = "Validade padrão (dias)", Dock = DockStyle.Top });
            Controls.Add(spinEdit_Lead_Time_Reposicao);
            Controls.Add(new Label { Text = "Lead time de reposição", Dock = DockStyle.Top });
            Controls.Add(spinEdit_Estoque_Seguranca);
            Controls.Add(new Label { Text = "Estoque de segurança", Dock = DockStyle.Top });
            Controls.Add(spinEdit_Estoque_Maximo);
            Controls.Add(new Label { Text = "Estoque máximo", Dock = DockStyle.Top });
            Controls.Add(spinEdit_Estoque_Minimo);
            Controls.Add(new Label { Text = "Estoque mínimo", Dock = DockStyle.Top });
            Controls.Add(spinEdit_Dimensoes_Comprimento);
            Controls.Add(new Label { Text = "Dimensões: comprimento", Dock = DockStyle.Top });
            Controls.Add(spinEdit_Dimensoes_Largura);
            Controls.Add(new Label { Text = "Dimensões: largura", Dock = DockStyle.Top });
            Controls.Add(spinEdit_Dimensoes_Altura);
            Controls.Add(new Label { Text = "Dimensões: altura", Dock = DockStyle.Top });
            Controls.Add(spinEdit_Cubagem_Comprimento);
            Controls.Add(new Label { Text = "Cubagem: comprimento", Dock = DockStyle.Top });
            Controls.Add(spinEdit_Cubagem_Largura);
            Controls.Add(new Label { Text = "Cubagem: largura", Dock = DockStyle.Top });
            Controls.Add(spinEdit_Cubagem_Altura);
            Controls.Add(new Label { Text = "Cubagem: altura", Dock = DockStyle.Top });
            Controls.Add(spinEdit_Peso_Bruto);
            Controls.Add(new Label { Text = "Peso bruto", Dock = DockStyle.Top });
            Controls.Add(spinEdit_Peso_Liquido);
            // This is the last control added, so Peso líquido heads the panel.
            Controls.Add(new Label { Text = "Peso líquido", Dock = DockStyle.Top });
        }

        /// <summary>
        /// Reloading overwrites every editor, so values typed but not yet saved are replaced by the
        /// object's values.
        /// </summary>
        public void Carregar()
        {
            spinEdit_Peso_Liquido.Value = myProduto.Peso_Liquido;
            spinEdit_Peso_Bruto.Value = myProduto.Peso_Bruto;
            spinEdit_Cubagem_Altura.Value = myProduto.Cubagem_Altura;
            spinEdit_Cubagem_Largura.Value = myProduto.Cubagem_Largura;
            spinEdit_Cubagem_Comprimento.Value = myProduto.Cubagem_Comprimento;
            spinEdit_Dimensoes_Altura.Value = myProduto.Dimensoes_Altura;
            spinEdit_Dimensoes_Largura.Value = myProduto.Dimensoes_Largura;
            spinEdit_Dimensoes_Comprimento.Value = myProduto.Dimensoes_Comprimento;
            spinEdit_Estoque_Minimo.Value = myProduto.Estoque_Minimo;
            spinEdit_Estoque_Maximo.Value = myProduto.Estoque_Maximo;
            spinEdit_Estoque_Seguranca.Value = myProduto.Estoque_Seguranca;
            spinEdit_Lead_Time_Reposicao.Value = myProduto.Lead_Time_Reposicao;
            spinEdit_Validade_Padrao.Value = myProduto.Validade_Padrao;
        }

        /// <summary>
        /// Resets the editors only. The object keeps its numbers until Salvar copies these zeros
        /// into it, so calling Limpar and then Salvar stores 0 in all thirteen fields.
        /// </summary>
        public void Limpar()
        {
            spinEdit_Peso_Liquido.Value = 0;
            spinEdit_Peso_Bruto.Value = 0;
            spinEdit_Cubagem_Altura.Value = 0;
            spinEdit_Cubagem_Largura.Value = 0;
            spinEdit_Cubagem_Comprimento.Value = 0;
            spinEdit_Dimensoes_Altura.Value = 0;
            spinEdit_Dimensoes_Largura.Value = 0;
            spinEdit_Dimensoes_Comprimento.Value = 0;
            spinEdit_Estoque_Minimo.Value = 0;
            spinEdit_Estoque_Maximo.Value = 0;
            spinEdit_Estoque_Seguranca.Value = 0;
            spinEdit_Lead_Time_Reposicao.Value = 0;
            spinEdit_Validade_Padrao.Value = 0;
        }

        /// <summary>
        /// Writes into the in-memory clsProduto only; nothing here saves to the database.
        /// </summary>
        public void Salvar()
        {
            // Twelve fields receive the editor's decimal unchanged, keeping fractions such as
            // 0.75.
            myProduto.Peso_Liquido = spinEdit_Peso_Liquido.Value;
            myProduto.Peso_Bruto = spinEdit_Peso_Bruto.Value;
            myProduto.Cubagem_Altura = spinEdit_Cubagem_Altura.Value;
            myProduto.Cubagem_Largura = spinEdit_Cubagem_Largura.Value;
            myProduto.Cubagem_Comprimento = spinEdit_Cubagem_Comprimento.Value;
            myProduto.Dimensoes_Altura = spinEdit_Dimensoes_Altura.Value;
            myProduto.Dimensoes_Largura = spinEdit_Dimensoes_Largura.Value;
            myProduto.Dimensoes_Comprimento = spinEdit_Dimensoes_Comprimento.Value;
            myProduto.Estoque_Minimo = spinEdit_Estoque_Minimo.Value;
            myProduto.Estoque_Maximo = spinEdit_Estoque_Maximo.Value;
            myProduto.Estoque_Seguranca = spinEdit_Estoque_Seguranca.Value;
            myProduto.Lead_Time_Reposicao = spinEdit_Lead_Time_Reposicao.Value;
            // The cast truncates toward zero, so 29.9 is saved as 29.
            myProduto.Validade_Padrao = (int)spinEdit_Validade_Padrao.Value;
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
            // Without a table or a first row, nothing changes.
            if (dtValores == null || dtValores.Rows.Count == 0) return;
            // Only row 0 counts and columns are handled in table order. A value that fails to
            // convert throws and stops the loop, with the earlier columns already applied.
            foreach (DataColumn objColuna in dtValores.Columns)
            {
                object oValor = dtValores.Rows[0][objColuna];
                // DBNull keeps what the editor shows. For example, peso_bruto = 12.5 with
                // peso_liquido = DBNull sets Peso bruto to 12.5 and leaves Peso líquido unchanged.
                if (oValor == DBNull.Value) continue;
                // The name is lowered with the invariant culture, so PESO_BRUTO and Peso_Bruto
                // both match; unlisted names are ignored.
                switch (objColuna.ColumnName.ToLowerInvariant())
                {
                    // Convert.ToDecimal takes numbers directly and parses text with the current
                    // culture, so under a comma-decimal culture the text 1,5 becomes 1.5.
                    case "peso_liquido": spinEdit_Peso_Liquido.Value = Convert.ToDecimal(oValor); break;
                    case "peso_bruto": spinEdit_Peso_Bruto.Value = Convert.ToDecimal(oValor); break;
                    case "cubagem_altura": spinEdit_Cubagem_Altura.Value = Convert.ToDecimal(oValor); break;
                    case "cubagem_largura": spinEdit_Cubagem_Largura.Value = Convert.ToDecimal(oValor); break;
                    case "cubagem_comprimento": spinEdit_Cubagem_Comprimento.Value = Convert.ToDecimal(oValor); break;
                    case "dimensoes_altura": spinEdit_Dimensoes_Altura.Value = Convert.ToDecimal(oValor); break;
                    case "dimensoes_largura": spinEdit_Dimensoes_Largura.Value = Convert.ToDecimal(oValor); break;
                    case "dimensoes_comprimento": spinEdit_Dimensoes_Comprimento.Value = Convert.ToDecimal(oValor); break;
                    case "estoque_minimo": spinEdit_Estoque_Minimo.Value = Convert.ToDecimal(oValor); break;
                    case "estoque_maximo": spinEdit_Estoque_Maximo.Value = Convert.ToDecimal(oValor); break;
                    case "estoque_seguranca": spinEdit_Estoque_Seguranca.Value = Convert.ToDecimal(oValor); break;
                    case "lead_time_reposicao": spinEdit_Lead_Time_Reposicao.Value = Convert.ToDecimal(oValor); break;
                    // Validade_Padrao arrives here as a decimal too and becomes a whole number
                    // only through the cast in Salvar, so 10.7 is saved as 10.
                    case "validade_padrao": spinEdit_Validade_Padrao.Value = Convert.ToDecimal(oValor); break;
                }
            }
        }
    }
}

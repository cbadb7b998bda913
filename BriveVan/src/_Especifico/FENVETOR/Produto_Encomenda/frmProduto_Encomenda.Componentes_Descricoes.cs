/*
 * Prepares the product-order form's controls and builds its product description text from the
 * entered fields. Inicializar_Componentes sets up buttons, save and close actions, the supplier
 * and family lookups, the unit list and the required-field validator. Atualizar_Descricoes
 * rebuilds the short and technical descriptions through Pegar_Texto_Descricao, which in turn may
 * rely on Montar_Texto_Dimensao_Digitado for the dimension part. The Resetar_ methods return
 * single fields to an empty, list-only state.
 */
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using CALTARIX.Extensions;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using CALTARIX.Resources;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan._Especifico.FENVETOR.Produto_Encomenda
{
    public partial class frmProduto_Encomenda : XtraForm
    {
        #region COMPONENTES

        private void Inicializar_Componentes()
        {
            // The first two buttons keep their current image and only get the layout; the next
            // three also receive an image from the shared icon sets.
            this.simpleButton_Colar.CALTARIX_Ajustar_Icone(ImageLocation.TopCenter, ImageAlignToText.LeftCenter);
            this.simpleButton_Foto_Limpar.CALTARIX_Ajustar_Icone(ImageLocation.TopCenter, ImageAlignToText.LeftCenter);
            this.simpleButton_Foto_Add_Disco.CALTARIX_Ajustar_Icone(Icones_16.Pasta_Aberta, ImageLocation.TopCenter, ImageAlignToText.LeftCenter);
            this.simpleButton_Foto_Add_Galeria.CALTARIX_Ajustar_Icone(Icones_16.Wizard_1, ImageLocation.TopCenter, ImageAlignToText.LeftCenter);
            this.simpleButton_Planilha_Fornecedor.CALTARIX_Ajustar_Icone(Icones_32.Buscar_2, ImageLocation.TopCenter, ImageAlignToText.LeftCenter);

            // Confirming calls Salvar, while giving up only sets DialogResult to Cancel, which
            // closes the form when it was opened with ShowDialog.
            Guidelines.Ajustar_UI_Tela_Alreraa(this, Guidelines.eTamanho_Imagem_Botao.Imagem_16,
                Guidelines.eTipo_Acao_Confirmacao.Salvar,Guidelines.eTipo_Acao_Desistencia.Fechar,
                Salvar, () => this.DialogResult = DialogResult.Cancel);

            // One connection serves both the supplier load and the family load, and it is closed
            // only after the second load, so it must stay open between them.
            var conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
         
            // These placeholders are shown whenever the lookup has no selected value, including
            // after Resetar_Campo_Linha_Produto clears it.
            this.searchLookUpEdit_Fornecedor.Properties.NullText = "<NENHUM FORNECEDOR SELECIONADO>";
            this.searchLookUpEdit_Tipo_Produto.Properties.NullText = "<NENHUM TIPO SELECIONADO>";
            this.searchLookUpEdit_Linha_Produto.Properties.NullText = "<NENHUMA LINHA SELECIONADA>";

            clsProduto_Encomenda.Carregar_Fornecedor(conexao, searchLookUpEdit_Fornecedor);
             
            // With the text editor disabled, the user can only pick from the listed items and
            // cannot type free text.
            this.comboBoxEdit_Designer.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_UN.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;

            // BeginUpdate and EndUpdate batch the eleven additions so the list is refreshed once,
            // not once per item.
            this.comboBoxEdit_UN.Properties.BeginUpdate();
            this.comboBoxEdit_UN.CALTARIX_Adicionar_Item("CJ", "CONJUNTO");
            this.comboBoxEdit_UN.CALTARIX_Adicionar_Item("CX", "CAIXA");
            this.comboBoxEdit_UN.CALTARIX_Adicionar_Item("JG", "JOGO");
            this.comboBoxEdit_UN.CALTARIX_Adicionar_Item("KG", "Quilograma");
            this.comboBoxEdit_UN.CALTARIX_Adicionar_Item("LT", "Litros");
            this.comboBoxEdit_UN.CALTARIX_Adicionar_Item("M2", "METRO QUADRADO");
            this.comboBoxEdit_UN.CALTARIX_Adicionar_Item("MT", "METRO LINEAR");
            this.comboBoxEdit_UN.CALTARIX_Adicionar_Item("PC", "PECA");
            this.comboBoxEdit_UN.CALTARIX_Adicionar_Item("PT", "PACOTE");
            this.comboBoxEdit_UN.CALTARIX_Adicionar_Item("RL", "ROLO");
            this.comboBoxEdit_UN.CALTARIX_Adicionar_Item("UN", "UNIDADE");
            this.comboBoxEdit_UN.Properties.EndUpdate();

            this.uscFiltro_Familia_N3_searchLookUpEdit_Familia.Carregar(conexao);
            conexao.Fechar();

            // The color comes from the active skin's Control color, so the two fixed combos follow
            // the skin rather than keeping the default editor background.
            Color backColor = DevExpress.LookAndFeel.LookAndFeelHelper.GetSystemColor(DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveLookAndFeel, SystemColors.Control);
            this.comboBoxEdit_Acabamento_Fixo.BackColor = backColor;
            this.comboBoxEdit_Revestimento_Fixo.BackColor = backColor;

            // The validator is given its parent form before any control is registered; each string
            // is the name used for that field.
            caltarixValidacao.CALTARIX_ParentForm = this;
            caltarixValidacao.CALTARIX_Adicionar_Controle(searchLookUpEdit_Fornecedor, "Fornecedor");
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Descricao, "Descrição do Produto");
            caltarixValidacao.CALTARIX_Adicionar_Controle(comboBoxEdit_UN, "Unidade de Medida");
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_ref_Fornecedor, "Referência do Fornecedor");
            caltarixValidacao.CALTARIX_Adicionar_Controle(searchLookUpEdit_Linha_Produto, "Linha do Produto");
            caltarixValidacao.CALTARIX_Adicionar_Controle(searchLookUpEdit_Tipo_Produto, "Tipo de Produto");
            // Price and cost are required only when the Exibir_Preco and Exibir_Custo flags show
            // them, so a hidden field never blocks validation.
            if (this.Exibir_Preco) 
                caltarixValidacao.CALTARIX_Adicionar_Controle(evranoTextEditNumero_Preco, "Preço de Venda");

            if (this.Exibir_Custo) 
                caltarixValidacao.CALTARIX_Adicionar_Controle(evranoTextEditNumero_Custo, "Custo");
        }

        #endregion COMPONENTES

        private void Atualizar_Descricoes()
        {
            // When the dimension combo is read-only, its text is generated from the three numeric
            // fields; otherwise whatever the user chose or typed is kept.
            if (this.comboBoxEdit_Dimensoes.ReadOnly)
            {
                this.comboBoxEdit_Dimensoes.Text = this.Montar_Texto_Dimensao_Digitado(this.evranoTextEditNumero_Altura.Valor, this.evranoTextEditNumero_Largura.Valor, this.evranoTextEditNumero_Profundidade.Valor);
            }

            // The short description is cut to its first 120 characters, while the technical memo
            // below keeps the full text plus the additional info with no limit.
            this.textEdit_Descricao.Text = Pegar_Texto_Descricao().CALTARIX_Pegar_Esquerda(120).Trim();
            this.memoEdit_Descricao_Tecnica.Text = (this.Pegar_Texto_Descricao() + " " + this.textEdit_Info_Adicional.Text).Trim();
        }

        /// <summary>
        /// Builds "width x depth x height H" from the numbers, including only those greater than
        /// zero and formatting them with N0, so decimals are rounded and the culture's group
        /// separator is used.
        /// </summary>
        private string Montar_Texto_Dimensao_Digitado(decimal dAltura, decimal dLargura, decimal dProfundidade)
        {
            string sAltura = string.Empty;
            string sLargura = string.Empty;
            string sProfundidade = string.Empty;
            string sRetorno;

            // All three at zero means no dimension at all, and the text is left empty.
            if (dAltura == 0 && dLargura == 0 && dProfundidade == 0)
            {
                sRetorno = string.Empty;
            }
            else
            {
                if (dAltura > 0) sAltura = " x " + dAltura.ToString("N0") + " H";
                if (dLargura > 0) sLargura = " x " + dLargura.ToString("N0");
                if (dProfundidade > 0) sProfundidade = " x " + dProfundidade.ToString("N0");

                // Parts join in width, depth, height order; Trim removes the leading space and
                // Substring(2) drops the "x " of the first present part. Example: width 120, depth
                // 60, height 50 gives "120  x 60  x 50 H"; the double spaces are collapsed later
                // in Pegar_Texto_Descricao.
                sRetorno = (sLargura + " " + sProfundidade + " " + sAltura).Trim().Substring(2);
                // With width missing but depth and height present, the text gets a diameter sign:
                // depth 40 and height 80 give "Ø 40  x 80 H".
                if (sLargura.IsNullOrWhiteSpace() && !sProfundidade.IsNullOrWhiteSpace() && !sAltura.IsNullOrWhiteSpace())
                    sRetorno = "Ø " + sRetorno;
            }

            return sRetorno;
        }

        private string Pegar_Texto_Descricao()
        {
            string sDimensao = this.comboBoxEdit_Dimensoes.Text;
            string sAcabamento = (this.textEdit_Acabamento_Variavel.Text.Trim() ?? "").Trim();
            string sRevestimento = (this.textEdit_Revestimento_Variavel.Text.Trim() ?? "").Trim();
            string sRetorno = string.Empty;

            // Text is built when a type is selected or the type box is blank; if text was typed
            // without a matching selection, the description is empty.
            if (this.searchLookUpEdit_Tipo_Produto.EditValue != null || searchLookUpEdit_Tipo_Produto.Text.IsNullOrWhiteSpace())
            {
                // The first seven characters of the type's display text are dropped before it
                // leads the description.
                if (!searchLookUpEdit_Tipo_Produto.Text.IsNullOrWhiteSpace())
                    sRetorno = searchLookUpEdit_Tipo_Produto.Text.Substring(7).Trim() + " " + this.comboBoxEdit_Nome.Text + " " + sDimensao + " " + sAcabamento + " " + sRevestimento;
                else
                    sRetorno = this.comboBoxEdit_Nome.Text + " " + sDimensao + " " + sAcabamento + " " + sRevestimento;
            }
            else
            {
                sRetorno = string.Empty;
            }

            // Empty parts leave runs of spaces between the joined pieces, which this collapses.
            sRetorno = CALTARIX.Funcoes.Texto.Remover_Espacos_Excedentes(sRetorno);

            return sRetorno;
        }

        /// <summary>
        /// Clearing the items and the text and disabling typing leaves the name field empty and
        /// limited to items loaded later.
        /// </summary>
        private void Resetar_Campo_Nome()
        {
            this.comboBoxEdit_Nome.Properties.Items.Clear();
            this.comboBoxEdit_Nome.Text = string.Empty;
            this.comboBoxEdit_Nome.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        }

        private void Resetar_Campo_Acabamento()
        {
            this.comboBoxEdit_Acabamento_Fixo.Properties.Items.Clear();
            this.comboBoxEdit_Acabamento_Fixo.Text = string.Empty;
            this.comboBoxEdit_Acabamento_Fixo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        }

        private void Resetar_Campo_Revestimento()
        {
            this.comboBoxEdit_Revestimento_Fixo.Properties.Items.Clear();
            this.comboBoxEdit_Revestimento_Fixo.Text = string.Empty;
            this.comboBoxEdit_Revestimento_Fixo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
        }

        /// <summary>
        /// The numeric fields are zeroed too, so a later Atualizar_Descricoes with a read-only
        /// combo produces an empty dimension.
        /// </summary>
        private void Resetar_Campo_Dimensoes()
        {
            this.comboBoxEdit_Dimensoes.Properties.Items.Clear();
            this.comboBoxEdit_Dimensoes.Text = string.Empty;
            this.comboBoxEdit_Dimensoes.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.evranoTextEditNumero_Altura.Valor = 0;
            this.evranoTextEditNumero_Profundidade.Valor = 0;
            this.evranoTextEditNumero_Largura.Valor = 0;
        }

        /// <summary>
        /// Clearing both the value and the data source shows the NullText placeholder and leaves
        /// nothing to pick until a new source is loaded.
        /// </summary>
        private void Resetar_Campo_Linha_Produto()
        {
            this.searchLookUpEdit_Linha_Produto.EditValue = null;
            this.searchLookUpEdit_Linha_Produto.Properties.DataSource = null;
        }

        private void Resetar_Campo_Designer()
        {
            this.comboBoxEdit_Designer.Properties.Items.Clear();
            this.comboBoxEdit_Designer.Text = string.Empty;
            this.comboBoxEdit_Designer.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            // The designer combo is also taken out of validation, so its now empty value is no
            // longer checked on save.
            caltarixValidacao.CALTARIX_Remover_Controle(this.comboBoxEdit_Designer);
        }

        /// <summary>
        /// Price, cost, delivery and IPI are all set back to zero.
        /// </summary>
        private void Resetar_Preco_Custo_Prazo()
        {
            this.evranoTextEditNumero_Custo.Valor = 0m;
            this.evranoTextEditNumero_Preco.Valor = 0m;
            this.evranoTextEditNumero_Entrega.Valor = 0m;
            this.evranoTextEditNumero_IPI.Valor= 0m;
        }
    }
}

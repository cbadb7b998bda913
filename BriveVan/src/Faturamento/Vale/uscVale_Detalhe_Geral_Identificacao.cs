/*
 * Fills read-only text boxes with the identification fields of a Vale_Detalhe. Only the Quem
 * Retirou box starts editable, with a 40-character limit, until Travar_Para_Consulta locks it. The
 * Quem_Retirou property reads back its text.
 */
using System;
using DevExpress.XtraEditors;

namespace BriveVan.Faturamento.Vale
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class uscVale_Detalhe_Geral_Identificacao : XtraUserControl
    {
        public String Quem_Retirou
        {
            // Returns the box's current text, so edits made after Carregar are included.
            get { return textEdit_Quem_Retirou.Text; }
        }

        public uscVale_Detalhe_Geral_Identificacao()
        {
            InitializeComponent();
        }

        public void Carregar(BriveVan.Negocios.Faturamento.Vale.Vale_Detalhe objVale)
        {
            textEdit_Codigo.Text = objVale.Codigo;
            // 24-hour time to the minute; seconds are dropped.
            textEdit_Emissao.Text = objVale.Emissao.ToString("dd/MM/yyyy HH:mm");
            textEdit_Situacao.Text = objVale.Situacao;
            textEdit_Filial.Text = objVale.Filial;
            textEdit_Tipo_Movimento.Text = objVale.Tipo_Movimento;
            textEdit_Vendedor.Text = objVale.Vendedor;
            textEdit_Pedido_Venda.Text = objVale.Pedido_Venda;
            textEdit_Quem_Retirou.Text = objVale.Quem_Retirou;
            textEdit_Condicao_Pagamento.Text = objVale.Condicao_Pagamento;
        }

        public void Travar_Para_Consulta()
        {
            // Makes the last editable box match the others: read-only and skipped by Tab.
            textEdit_Quem_Retirou.Properties.ReadOnly = true;
            textEdit_Quem_Retirou.TabStop = false;
        }
    }
}

// Written from their caller: frmRomaneio_Conferencia's "Etiquetas" menu opens these two dialogs (new, ShowDialog), the
// shelf label ("Etiqueta de Gôndola") and the label that also names a quantity ("Etiqueta com Identificação de
// Quantidade"), both for a product whose code the checking screen then reads. Each asks for the product (the product
// picker of Componentes), the quantity when its label shows one, and renders its label report, named after the dialog,
// for that product ({Product.prod_pkey}, with the quantity as the report's @Quantidade), as the other label prints do.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;

namespace BriveVan.Producao.Romaneio_Conferencia
{
    public class frmRomaneio_Conferencia_Etiqueta_Gondola : XtraForm
    {
        private readonly CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto = new CALTARIXFiltro_Produto_Persistencia_Single { Dock = DockStyle.Top };
        private readonly SpinEdit spinEdit_Quantidade = new SpinEdit { Name = "spinEdit_Quantidade", Dock = DockStyle.Top };
        private readonly string myArquivo_RPT;
        private readonly bool myQuantidade;

        public frmRomaneio_Conferencia_Etiqueta_Gondola() : this("Etiqueta de Gôndola", "Romaneio_Conferencia_Etiqueta_Gondola.rpt", false) { }

        protected frmRomaneio_Conferencia_Etiqueta_Gondola(string sTitulo, string sArquivo_RPT, bool bQuantidade)
        {
            Text = sTitulo;
            myArquivo_RPT = sArquivo_RPT;
            myQuantidade = bQuantidade;
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(520, bQuantidade ? 200 : 160);
            spinEdit_Quantidade.Properties.MinValue = 0;
            spinEdit_Quantidade.Properties.MaxValue = 999999999;
            spinEdit_Quantidade.Value = 1;
            // Docked controls are laid out from the last added, so the fields are added bottom first.
            if (bQuantidade)
            {
                Controls.Add(spinEdit_Quantidade);
                Controls.Add(new LabelControl { Text = "Quantidade", Dock = DockStyle.Top });
            }
            Controls.Add(caltarixFiltro_Produto);
            Controls.Add(new LabelControl { Text = "Produto", Dock = DockStyle.Top });
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Processar, Imprimir);
        }

        private void Imprimir()
        {
            Objetos.clsProduto objProduto = caltarixFiltro_Produto.CALTARIX_Produto;
            if (objProduto == null)
            {
                Util.Mensagem.Exibir_Aviso("Informe o produto.", this);
                return;
            }
            Util.Trabalho.Iniciar(true);
            Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports objRelatorio = new Componentes.CALTARIXCrystalReports.CALTARIXCrystalReports
            {
                CALTARIX_SelectionFormula = "{Product.prod_pkey} = '" + objProduto.Pkey.Replace("'", "''") + "'"
            };
            if (myQuantidade) objRelatorio.CALTARIX_Adicionar_Parametro("@Quantidade", (object)spinEdit_Quantidade.Value);
            Exception objErro = objRelatorio.CALTARIX_Renderizar_e_Exibir(myArquivo_RPT, Text);
            Util.Trabalho.Descansar();
            if (objErro != null) Util.Erros.Processar_Erro(objErro, this);
        }
    }

    public class frmRomaneio_Conferencia_Etiqueta_Qtde : frmRomaneio_Conferencia_Etiqueta_Gondola
    {
        public frmRomaneio_Conferencia_Etiqueta_Qtde() : base("Etiqueta com Identificação de Quantidade", "Romaneio_Conferencia_Etiqueta_Qtde.rpt", true) { }
    }
}

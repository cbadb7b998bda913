using System;
using System.Windows.Forms;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Produto
{
    /// <summary>
    /// A product's attachments on their own (opened by the connector, UtilConector.Conector_Exibir_Anexos_Produto):
    /// the product register's attachments section (uscCad_Produto_Anexos) in a form.
    /// </summary>
    public class frmCad_Produto_Anexos : DevExpress.XtraEditors.XtraForm
    {
        private uscCad_Produto_Anexos myUscCad_Produto_Anexos = new uscCad_Produto_Anexos { Dock = DockStyle.Fill };

        /// <summary>The attachments repository control of the section.</summary>
        public BriveVan.Componentes.CALTARIXRepositorioAnexos.CALTARIXRepositorioAnexos CALTARIX_Controle_RepositorioAnexos => myUscCad_Produto_Anexos.CALTARIX_Controle_RepositorioAnexos;

        public frmCad_Produto_Anexos()
        {
            Text = "Anexos do Produto";
            Width = 900;
            Height = 600;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(myUscCad_Produto_Anexos);
        }

        /// <summary>Shows the attachments of objProduto (its Pkey).</summary>
        public void Carregar(clsProduto objProduto)
        {
            myUscCad_Produto_Anexos.Produto = objProduto;
            Exception ex = myUscCad_Produto_Anexos.Carregar();
            if (ex != null) Util.Erros.Processar_Erro(ex);
        }
    }
}

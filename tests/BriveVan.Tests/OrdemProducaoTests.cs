using System.Linq;
using System.Windows.Forms;
using BriveVan.Objetos;
using BriveVan.Producao.Manutencao_OP.Ordem_Producao;
using DevExpress.XtraEditors;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// The production order's quality tab (frmOrdem_Producao saves the order object, not the tab): an edit on an
    /// editable tab reaches the order, a read-only tab leaves the order as loaded.
    /// </summary>
    public class OrdemProducaoTests
    {
        static T Controle<T>(Control objPai, string sNome) where T : Control
        {
            return objPai.Controls.Find(sNome, true).OfType<T>().Single();
        }

        [Fact]
        public void Qualidade_Grava_Na_Ordem_Apenas_Quando_Editavel()
        {
            var objOrdem = new Negocios.Producao.OP.Ordem_Producao(new clsOrdem_Producao((clsSessao)null) { Tipo_Inspecao = "Visual", Requer_Inspecao = false });

            var uscEditavel = new uscOrdem_Producao_Qualidade(true);
            uscEditavel.Carregar(objOrdem);
            Assert.Equal("Visual", Controle<TextEdit>(uscEditavel, "textEdit_Tipo_Inspecao").Text);

            Controle<TextEdit>(uscEditavel, "textEdit_Tipo_Inspecao").EditValue = "Dimensional";
            Controle<CheckEdit>(uscEditavel, "checkEdit_Requer_Inspecao").Checked = true;
            Assert.Equal("Dimensional", objOrdem.Cabecalho.Ordem_Producao.Tipo_Inspecao);
            Assert.True(objOrdem.Cabecalho.Ordem_Producao.Requer_Inspecao);

            var uscConsulta = new uscOrdem_Producao_Qualidade(false);
            uscConsulta.Carregar(objOrdem);
            Controle<TextEdit>(uscConsulta, "textEdit_Tipo_Inspecao").EditValue = "Outra";
            Assert.Equal("Dimensional", objOrdem.Cabecalho.Ordem_Producao.Tipo_Inspecao);
        }
    }
}

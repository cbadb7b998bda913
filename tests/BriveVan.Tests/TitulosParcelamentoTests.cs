using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BriveVan.Negocios.Financeiro.Titulo_Parcelado;
using BriveVan.Negocios.Financeiro.Titulo_Repeticao;
using BriveVan.Objetos;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// The titles' maintenance (frmTitulo_Parcelado, frmRenegociar_Titulos): dividing a parcelled
    /// title cuts each instalment to the cent and puts the rest in the last one, keeps the first
    /// due day from month to month, moves the issue with the due month, and numbers the documents.
    /// A title's cost-centre split (frmCentros_Custo_Receita_Rateio) takes the share that closes 100%.
    /// </summary>
    public class TitulosParcelamentoTests
    {
        [Fact]
        public void Parcelas_divididas_fecham_o_total_na_ultima_e_acompanham_os_meses()
        {
            var objParcelado = new Titulo_Parcelado((clsSessao)null);
            objParcelado.Novo_Com_Modelo(new clsTitulo_Receber((clsSessao)null)
            {
                Data_Emissao = new DateTime(2027, 1, 15),
                Valor_Emissao = 100m,
                Documento = "NF @P/@T"
            });
            objParcelado.Emissao_Acompanha = true;

            Exception erro = objParcelado.Parcelas_Divididas(3, new DateTime(2027, 1, 31), 1, Datas_Repeticao.eUnidade.Mes, Datas_Repeticao.eDia_Util.Manter);

            Assert.Null(erro);
            Assert.Equal(new[] { 33.33m, 33.33m, 33.34m }, objParcelado.Parcelas.Select(x => x.Valor));
            Assert.Equal(new[] { new DateTime(2027, 1, 31), new DateTime(2027, 2, 28), new DateTime(2027, 3, 31) }, objParcelado.Parcelas.Select(x => x.Vencimento));
            Assert.Equal(new[] { new DateTime(2027, 1, 15), new DateTime(2027, 2, 15), new DateTime(2027, 3, 15) }, objParcelado.Parcelas.Select(x => x.Emissao));
            Assert.Equal(new[] { "NF 1/3", "NF 2/3", "NF 3/3" }, objParcelado.Parcelas.Select(x => x.Documento));
            Assert.Equal(0m, objParcelado.Total_Pendente);
        }

        [Fact]
        public void Rateio_de_centros_de_custo_aceita_a_parte_que_fecha_100()
        {
            List<string> mensagens = new List<string>();
            // A warning box, if one comes, is closed as it appears; its text is kept.
            Timer fechar = new Timer { Interval = 200 };
            fechar.Tick += (s, e) =>
            {
                foreach (Form aberto in Application.OpenForms.Cast<Form>().Where(f => f.GetType().FullName.Contains("MessageBox")).ToList())
                {
                    mensagens.Add(aberto.Text);
                    aberto.Close();
                }
            };

            // The split dialog of a title to pay (CALTARIXCentroCustoReceita): 33.33% + 33.33% listed, 33.34% for a third centre.
            using (var frm = new BriveVan.Componentes.CALTARIXCentroCustoReceita.frmCentros_Custo_Receita_Rateio())
            {
                foreach (var (sID, dPercentual) in new[] { ("A", 33.33m), ("B", 33.33m) })
                    frm.CALTARIX_Centros_Custo_Receita_Rateio.Add(new clsCentro_Custo_Receita_Rateio { Centro_Custo_Receita = new clsCentro_Custo_Receita((clsSessao)null) { ID = sID }, Percentual_Rateio = dPercentual });
                frm.Show();
                Application.DoEvents();
                ((Control)typeof(BriveVan.Componentes.CALTARIXCentroCustoReceita.frmCentros_Custo_Receita_Rateio).GetField("textEdit_Centro_Custo", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm)).Tag = "C";
                ((DevExpress.XtraEditors.TextEdit)typeof(BriveVan.Componentes.CALTARIXCentroCustoReceita.frmCentros_Custo_Receita_Rateio).GetField("textEditNumero_Participacao", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm)).EditValue = 33.34m;

                fechar.Start();
                bool bValido = (bool)typeof(BriveVan.Componentes.CALTARIXCentroCustoReceita.frmCentros_Custo_Receita_Rateio).GetMethod("Validar", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, null);
                fechar.Stop();

                Assert.Empty(mensagens);
                Assert.True(bValido);
            }
        }
    }
}

using System;
using System.Linq;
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
    }
}

using System;
using System.Reflection;
using System.Windows.Forms;
using BriveVan.Consultas.GR.Faturamento;
using BriveVan.Consultas.GR.Vendas;
using BriveVan.Global;
using BriveVan.Objetos;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// The GR explorers' result panels (sales and invoicing) processed with no SQL Server reachable: the connection error
    /// reaches the caller, and the panel still ends the busy state and shows its menu again, so the screen stays usable.
    /// </summary>
    public class ConsultasGRProcessarTests
    {
        static void Processar_Sem_Servidor(UserControl usc, Action processar)
        {
            string sServidor = GlobalUtil.Logon.SQL_Servidor;
            GlobalUtil.Logon.SQL_Servidor = "localhost;Connect Timeout=1";
            try
            {
                Assert.ThrowsAny<Exception>(processar);

                Control menu = (Control)usc.GetType().GetField("caltarixMenu_Navegacao", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(usc);
                Assert.False(GlobalUtil.Trabalho.Trabalhando);
                Assert.True(menu.Visible);
            }
            finally
            {
                GlobalUtil.Logon.SQL_Servidor = sServidor;
                GlobalUtil.Trabalho.Descansar();
            }
        }

        [Fact]
        public void Vendas_sem_servidor_encerra_o_trabalho_e_mostra_o_menu()
        {
            using (var usc = new uscGR_Vendas())
            {
                usc.Vendedor = new clsVendedor { ID = "V1" };
                usc.GR_Meta = new clsGR_Meta((clsSessao)null);
                Processar_Sem_Servidor(usc, usc.Processar);
            }
        }

        [Fact]
        public void Faturamento_sem_servidor_encerra_o_trabalho_e_mostra_o_menu()
        {
            using (var usc = new uscGR_Faturamento())
            {
                usc.Vendedor = new clsVendedor { ID = "V1" };
                usc.GR_Meta = new clsGR_Meta((clsSessao)null);
                Processar_Sem_Servidor(usc, usc.Processar);
            }
        }
    }
}

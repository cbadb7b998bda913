using System;
using System.Globalization;
using System.Reflection;
using System.Threading;
using BriveVan.Componentes.CALTARIXPeriodo;
using BriveVan.Consultas.Faturamento;
using BriveVan.Consultas.Filtros;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// The period of the query screens: Consultas' period filter reads its dates back whatever the machine's culture, and the
    /// margin analysis' processing dialog opens, as a menu opens it, with no start date given by a caller.
    /// </summary>
    public class ConsultasPeriodoTests
    {
        static T Campo<T>(object objeto, string sNome)
        {
            return (T)objeto.GetType().GetField(sNome, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(objeto);
        }

        [Fact]
        public void Filtro_de_periodo_le_suas_datas_numa_maquina_em_ingles()
        {
            CultureInfo anterior = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                using (var filtro = new uscFiltro_Periodo())
                {
                    filtro.Data_Inicial = new DateTime(2026, 3, 10);
                    filtro.Data_Final = new DateTime(2026, 3, 25);

                    Assert.Equal(new DateTime(2026, 3, 10, 0, 0, 0), filtro.Data_Inicial);
                    Assert.Equal(new DateTime(2026, 3, 25, 23, 59, 59), filtro.Data_Final);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = anterior;
            }
        }

        [Fact]
        public void Processar_analise_de_margem_abre_sem_data_inicial_e_termina_hoje()
        {
            using (var frm = new frmFaturamento_Analise_Margem_Processar())
            {
                frm.Show();
                CALTARIXPeriodo periodo = Campo<CALTARIXPeriodo>(frm, "evranoPeriodo_Emissao");
                // The load puts the end of the period at today when no caller gave a start date.
                Assert.Equal(DateTime.Today, periodo.CALTARIX_Controle_Data_Final.DateTime.Date);
            }
        }
    }
}

using System;
using System.Data;
using System.Reflection;
using BriveVan.Objetos.Processamentos;
using Xunit;

namespace BriveVan.Objetos.Tests
{
    /// <summary>
    /// A record is mapped to a shift from the weekday columns of its row alone; no server is asked.
    /// </summary>
    public class clsOEETests
    {
        [Fact]
        public void Dia_sem_turno_fica_com_o_turno_anterior_quando_este_e_o_mais_proximo()
        {
            // Monday 22:00 to Tuesday 06:00 and Wednesday 22:00 shifts; a Tuesday 07:00 record is
            // one hour after the Monday shift and 39 hours before the Wednesday one.
            var dt = new DataTable();
            dt.Columns.Add("prmd_apon_date", typeof(DateTime));
            foreach (string sDia in new[] { "dom", "seg", "ter", "qua", "qui", "sex", "sab" })
            {
                string sNome = char.ToUpper(sDia[0]) + sDia.Substring(1);
                dt.Columns.Add("tcpr_" + sDia + "_turn_fkey");
                dt.Columns.Add(sNome + "_Inicio", typeof(DateTime));
                dt.Columns.Add(sNome + "_Fim", typeof(DateTime));
                dt.Columns.Add(sNome + "_Soma_Turno", typeof(int));
            }
            DataRow dr = dt.NewRow();
            dr["prmd_apon_date"] = new DateTime(2024, 3, 12, 7, 0, 0);
            foreach (string sNome in new[] { "Seg", "Qua" })
            {
                dr["tcpr_" + sNome.ToLower() + "_turn_fkey"] = sNome;
                dr[sNome + "_Inicio"] = new DateTime(2000, 1, 1, 22, 0, 0);
                dr[sNome + "_Fim"] = new DateTime(2000, 1, 1, 6, 0, 0);
                dr[sNome + "_Soma_Turno"] = 1;
            }

            MethodInfo mi = typeof(clsOEE).GetMethod("Desdobrar_Apontamento", BindingFlags.NonPublic | BindingFlags.Instance);
            object[] args = { dr, Enum.ToObject(mi.GetParameters()[1].ParameterType, 1), new clsOEE_Detalhe_Apontamento_Turno() };
            mi.Invoke(new clsOEE(null, null), args);

            var objTurno = (clsOEE_Detalhe_Apontamento_Turno)args[2];
            Assert.Equal("Seg", objTurno.Turno_Pkey);
            Assert.Equal(new DateTime(2024, 3, 11, 22, 0, 0), objTurno.Data_Inicio);
        }
    }
}

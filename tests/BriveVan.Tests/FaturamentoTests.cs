/*
 * Checks the parameters that the order-portfolio panel builds for its grid procedure by calling
 * its non-public Consulta through reflection and reading the returned Stored_Procedure's name and
 * parameter list. The test finds the period and situation controls by name in the panel's control
 * tree, changes them one at a time, and asks for the parameters again after each change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BriveVan.Componentes.CALTARIXPeriodo;
using BriveVan.Faturamento.Manutencao_Liberacao_Por_Carteira;
using CALTARIX;
using DevExpress.XtraEditors;
using Xunit;

namespace BriveVan.Tests
{
    /// <summary>
    /// The release screen's order portfolio (uscManutencao_Liberacoes_Carteira_Pedidos) asks its list procedure with the
    /// filter's values: the issue period's bounds, or DBNull for both when the period is off, and the situation as
    /// 0 (Todos), 1 (Pendentes) or 12 (Finalizados). The query is internal to the panel, so it is reached by name.
    /// </summary>
    public class FaturamentoTests
    {
        /// <summary>
        /// Invokes Consulta afresh on each call and turns its parameters into a name-to-value map;
        /// ToDictionary throws on two parameters with the same name, so a duplicated parameter
        /// fails the test here.
        /// </summary>
        static Dictionary<string, object> Parametros(uscManutencao_Liberacoes_Carteira_Pedidos objPainel)
        {
            var objSP = (Stored_Procedure)typeof(uscManutencao_Liberacoes_Carteira_Pedidos)
                .GetMethod("Consulta", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objPainel, null);
            Assert.Equal("sp_uscManutencao_Liberacoes_Carteira_Pedidos_Atualizar_Grid", objSP.Nome);
            return objSP.Parametros.ToDictionary(p => p.Nome_Parametro, p => p.Valor);
        }

        [Fact]
        public void Carteira_de_pedidos_pede_a_lista_com_o_periodo_e_a_situacao_do_filtro()
        {
            using (var objPainel = new uscManutencao_Liberacoes_Carteira_Pedidos())
            {
                // Find with true searches nested containers; Single fails if the name is missing
                // or found twice.
                var objPeriodo = (CALTARIXPeriodo)objPainel.Controls.Find("caltarixPeriodo_Emissao", true).Single();
                var objSituacao = (RadioGroup)objPainel.Controls.Find("radioGroup_Situacao", true).Single();

                objPeriodo.CALTARIX_Data_Preenchida = true;
                // The bounds are compared with what the period control reports back, not with
                // these literals, so the test holds whatever the control does to the 10:30 time
                // part.
                objPeriodo.CALTARIX_Data_Inicial = new DateTime(2024, 3, 3, 10, 30, 0);
                objPeriodo.CALTARIX_Data_Final = new DateTime(2024, 4, 4, 10, 30, 0);

                var objParametros = Parametros(objPainel);
                Assert.Equal(objPeriodo.CALTARIX_Data_Inicial, objParametros["@Data_Inicial"]);
                Assert.Equal(objPeriodo.CALTARIX_Data_Final, objParametros["@Data_Final"]);
                // No situation has been picked yet, so 1 (Pendentes) is the panel's starting
                // selection.
                Assert.Equal(1, objParametros["@Situacao"]);

                // The situation is set as a string through EditValue, and each change is seen by a
                // fresh call to Consulta.
                objSituacao.EditValue = "Todos";
                Assert.Equal(0, Parametros(objPainel)["@Situacao"]);
                objSituacao.EditValue = "Finalizados";
                Assert.Equal(12, Parametros(objPainel)["@Situacao"]);

                objPeriodo.CALTARIX_Data_Preenchida = false;
                objParametros = Parametros(objPainel);
                Assert.Equal(DBNull.Value, objParametros["@Data_Inicial"]);
                Assert.Equal(DBNull.Value, objParametros["@Data_Final"]);
                // With the period off, the procedure still gets exactly three parameters: the two
                // null bounds and the situation.
                Assert.Equal(3, objParametros.Count);
            }
        }
    }
}

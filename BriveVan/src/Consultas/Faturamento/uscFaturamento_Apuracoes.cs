// Written from its caller: frmConsultas names it ("F10.1 - Pontualidade de Entrega por Administrador de Contrato"); no part
// holds it. The grid, its chart and the data come from clsUscFaturamento_Apuracoes_Pontualidade_10_1, for the contract
// administrator (an employee), the period and the movement type chosen (none: all).
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Consultas.Filtros;
using static BriveVan.Util;

namespace BriveVan.Consultas.Faturamento
{
    public class uscFaturamento_Apuracoes : uscConsulta_Apuracoes
    {
        private readonly uscFiltro_Funcionario_Persistencia_Simples objFiltro_Funcionario = new uscFiltro_Funcionario_Persistencia_Simples();
        private readonly uscFiltro_Tipo_Movimento_ComboBoxEdit objFiltro_Tipo_Movimento = new uscFiltro_Tipo_Movimento_ComboBoxEdit();
        private readonly DevExpress.XtraCharts.ChartControl chartControl_Consulta = new DevExpress.XtraCharts.ChartControl();
        private readonly clsUscFaturamento_Apuracoes_Pontualidade_10_1 objPontualidade;

        public uscFaturamento_Apuracoes()
        {
            Adicionar_Filtro("Administrador:", objFiltro_Funcionario, 250);
            Adicionar_Filtro("Movimento:", objFiltro_Tipo_Movimento, 200);
            chartControl_Consulta.Dock = DockStyle.Bottom;
            chartControl_Consulta.Height = 220;
            Controls.Add(chartControl_Consulta);
            chartControl_Consulta.BringToFront();
            gridControl_Consulta.BringToFront();
            objPontualidade = new clsUscFaturamento_Apuracoes_Pontualidade_10_1(gridControl_Consulta, chartControl_Consulta);
        }

        protected override void Iniciar()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            objFiltro_Tipo_Movimento.CALTARIX_Permitir_Opcao_Todos = true;
            objFiltro_Tipo_Movimento.Carregar(objConexao, uscFiltro_Tipo_Movimento_ComboBoxEdit.eOpcao_TM.Sim, uscFiltro_Tipo_Movimento_ComboBoxEdit.eOpcao_TM_ES.Saida);
            objConexao.Fechar();
        }

        public override void Atualizar_Grid()
        {
            objPontualidade.Processar(objFiltro_Funcionario.Funcionario, objFiltro_Periodo.CALTARIX_Data_Inicial, objFiltro_Periodo.CALTARIX_Data_Final, objFiltro_Tipo_Movimento.CALTARIX_Tipo_Movimento?.Pkey);
        }
    }
}

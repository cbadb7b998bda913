// Written from its caller: frmConsultas names it ("Apurações sobre Ordens de Serviço"); no part holds it. The grid, its chart
// and the data come from clsUscServicos_Apuracoes_01, for the period, the responsible employee and the service-order type.
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Consultas.Filtros;
using static BriveVan.Util;

namespace BriveVan.Consultas.Servicos
{
    public class uscServicos_Apuracoes : uscConsulta_Apuracoes
    {
        private readonly uscFiltro_Funcionario_Persistencia_Simples objFiltro_Responsavel = new uscFiltro_Funcionario_Persistencia_Simples();
        private readonly uscFiltro_Tipo_OS_ComboBoxEdit objFiltro_Tipo_OS = new uscFiltro_Tipo_OS_ComboBoxEdit();
        private readonly DevExpress.XtraCharts.ChartControl chartControl_Consulta = new DevExpress.XtraCharts.ChartControl();
        private readonly clsUscServicos_Apuracoes_01 objApuracoes;

        public uscServicos_Apuracoes()
        {
            Adicionar_Filtro("Responsável:", objFiltro_Responsavel, 250);
            Adicionar_Filtro("Tipo de OS:", objFiltro_Tipo_OS, 200);
            chartControl_Consulta.Dock = DockStyle.Bottom;
            chartControl_Consulta.Height = 220;
            Controls.Add(chartControl_Consulta);
            chartControl_Consulta.BringToFront();
            gridControl_Consulta.BringToFront();
            objApuracoes = new clsUscServicos_Apuracoes_01(gridControl_Consulta, chartControl_Consulta);
        }

        protected override void Iniciar()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            objFiltro_Tipo_OS.Permitir_Opcao_Todos = true;
            objFiltro_Tipo_OS.Carregar(objConexao);
            objConexao.Fechar();
        }

        public override void Atualizar_Grid()
        {
            objApuracoes.Processar(objFiltro_Periodo.CALTARIX_Data_Inicial, objFiltro_Periodo.CALTARIX_Data_Final, objFiltro_Responsavel.Funcionario, objFiltro_Tipo_OS.Ordem_Servico_Tipo);
        }
    }
}

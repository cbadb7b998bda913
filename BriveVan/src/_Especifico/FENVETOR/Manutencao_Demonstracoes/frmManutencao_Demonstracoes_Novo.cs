// Written from its caller (no part holds it): uscManutencao_Demonstracoes_Finalizadas's "Processar" opens it and, on
// OK, hands Data_Inicial, Data_Final, Filial, Vendedor and Cliente_SQL_IN to Demo.Processar_Finalizadas (which sends
// NULL for an unset period, branch or seller). It asks for those filters with the program's own filter controls.
using System;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;
using DevExpress.XtraEditors;

namespace BriveVan._Especifico.FENVETOR.Manutencao_Demonstracoes
{
    public class frmManutencao_Demonstracoes_Novo : XtraForm
    {
        private readonly BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
        private readonly CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial = new CALTARIXFiltro_Filial_searchLookUpEdit();
        private readonly CALTARIXFiltro_Vendedor_searchLookUpEdit caltarixFiltro_Vendedor = new CALTARIXFiltro_Vendedor_searchLookUpEdit();
        private readonly CALTARIXFiltro_Cliente_Persistencia_Multi caltarixFiltro_Clientes = new CALTARIXFiltro_Cliente_Persistencia_Multi();

        /// <summary>Start of the period; DateTime.MinValue when the period is not checked.</summary>
        public DateTime Data_Inicial { get { return caltarixPeriodo.CALTARIX_Data_Inicial; } }
        public DateTime Data_Final { get { return caltarixPeriodo.CALTARIX_Data_Final; } }
        /// <summary>Null for every branch.</summary>
        public clsFilial Filial { get { return caltarixFiltro_Filial.Filial; } }
        /// <summary>Null for every seller.</summary>
        public clsVendedor Vendedor { get { return caltarixFiltro_Vendedor.CALTARIX_Vendedor; } }
        /// <summary>The chosen customers as a SQL IN list; empty for every customer.</summary>
        public string Cliente_SQL_IN { get { return caltarixFiltro_Clientes.CALTARIX_Clientes_SQL_IN; } }

        public frmManutencao_Demonstracoes_Novo()
        {
            Text = "Processar demonstrações finalizadas";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(420, 250);
            Adicionar_Campo("Período", caltarixPeriodo, 12, 20);
            Adicionar_Campo("Filial", caltarixFiltro_Filial, 56, 20);
            Adicionar_Campo("Vendedor", caltarixFiltro_Vendedor, 100, 20);
            Adicionar_Campo("Clientes", caltarixFiltro_Clientes, 144, 90);
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Processar, Processar, false);
            Load += (s, e) => Carregar_Filtros();
        }

        private void Adicionar_Campo(string sTitulo, Control objControle, int iTopo, int iAltura)
        {
            Controls.Add(new LabelControl { Text = sTitulo, Location = new Point(12, iTopo) });
            objControle.Location = new Point(12, iTopo + 16);
            objControle.Size = new Size(396, iAltura);
            Controls.Add(objControle);
        }

        private void Carregar_Filtros()
        {
            try
            {
                ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                caltarixFiltro_Filial.CALTARIX_Carregar(objConexao);
                caltarixFiltro_Vendedor.CALTARIX_Carregar(objConexao);
                objConexao.Fechar();
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
        }

        private void Processar()
        {
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

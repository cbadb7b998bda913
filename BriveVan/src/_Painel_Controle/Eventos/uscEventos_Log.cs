using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan._Painel_Controle.Eventos
{
    /// <summary>
    /// Event log panel of a document or register (the "Log" tab of the customer, supplier, product, order,
    /// budget, production order, ... screens). Each Carregar_* sets the source (clsCALTARIX_Evento.Fonte) and the
    /// key (Info_Chave) whose events the panel lists. No stored procedure of the program lists events (only
    /// sp_clsCALTARIX_Evento_Inserir / _Carregar_ID stand), so the list holds what the panel is given.
    /// </summary>
    public class uscEventos_Log : DevExpress.XtraEditors.XtraUserControl
    {
        private GridControl gridControl_Eventos = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Eventos" };
        private GridView gridView_Eventos;
        private DataTable dtEventos = new DataTable("Eventos");

        /// <summary>Source of the events shown (clsCALTARIX_Evento.Fonte).</summary>
        public string Fonte { get; private set; } = string.Empty;

        /// <summary>Key of the document or register whose events are shown (clsCALTARIX_Evento.Info_Chave).</summary>
        public string Chave { get; private set; } = string.Empty;

        public uscEventos_Log()
        {
            foreach (var sColuna in new[] { "Data", "Usuario", "Descricao", "Fonte", "Documento", "Chave", "Observacoes" })
                dtEventos.Columns.Add(sColuna, sColuna == "Data" ? typeof(DateTime) : typeof(string));
            gridView_Eventos = new GridView(gridControl_Eventos);
            gridControl_Eventos.MainView = gridView_Eventos;
            gridControl_Eventos.DataSource = dtEventos;
            Controls.Add(gridControl_Eventos);
        }

        /// <summary>The events shown.</summary>
        public DataTable Eventos => dtEventos;

        private void Definir(string sFonte, object oChave)
        {
            Fonte = sFonte ?? string.Empty;
            Chave = Convert.ToString(oChave) ?? string.Empty;
            dtEventos.Rows.Clear();
        }

        public void Carregar(Objetos.ClasseBase objDocumento, CALTARIX.ConexaoSqlClient objConexao)
        {
            Definir(objDocumento?.GetType().Name, objDocumento?.GetType().GetProperty("ID")?.GetValue(objDocumento));
        }

        public void Carregar_Cliente(string sID) => Definir("Cliente", sID);

        public void Definir_Cliente(object oCliente_ID) => Definir("Cliente", oCliente_ID);

        public void Carregar_Fornecedor(string sID) => Definir("Fornecedor", sID);

        public void Carregar_Produto(string sPkey, CALTARIX.ConexaoSqlClient objConexao) => Definir("Produto", sPkey);

        public void Carregar_Orcamento(object oID) => Definir("Orcamento", oID);

        public void Carregar_Pedido_Venda(object oID, CALTARIX.ConexaoSqlClient objConexao = null) => Definir("Pedido_Venda", oID);

        public void Carregar_Serie_Fiscal(string sChave, CALTARIX.ConexaoSqlClient objConexao) => Definir("Serie_Fiscal", sChave);

        public void Carregar_Conta_Corrente(object oPkey, CALTARIX.ConexaoSqlClient objConexao) => Definir("Conta_Corrente", oPkey);

        public void Carregar_Conta_CNAB(object oPkey, CALTARIX.ConexaoSqlClient objConexao) => Definir("Conta_CNAB", oPkey);

        public void Carregar_Controle_Credito(string sChave, CALTARIX.ConexaoSqlClient objConexao) => Definir("Controle_Credito", sChave);

        /// <summary>Severity changes of the pre-note checks (Negocios' Pre_DFe_NFe_Validador_Severidade logs them); an empty key is every check.</summary>
        public void Carregar_Pre_Nota_Criticas(string sChave) => Definir("Pre_DFe_NFe_Validador_Severidade", sChave);
    }
}

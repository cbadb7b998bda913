/*
 * Lets the user pick the warehouses and movement types that filter the stock-movement summary,
 * plus a month range and two options, and hands them to the caller through read-only properties.
 * The two checked lists are filled once, on the first Load outside the designer, using one
 * connection. The properties read the editors each time they are called, so they return whatever
 * is ticked or typed at that moment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BriveVan.Negocios.Fiscal.Tipo_Movimento;
using BriveVan.Objetos;
using DevExpress.XtraEditors;

namespace BriveVan.Estoque.Resumo_Movimento
{
    /// <summary>
    /// Written from its callers (frmResumo_Movimento_Estoque): the filter of the stock-movement summary. The warehouses
    /// (clsAlmoxarifado.Pegar_Almoxarifados, as the warehouse filter lists them) and movement types (Negocios
    /// Manutencao_Tipos_Movimento, as the movement-type filter lists them) ticked, the first and last month of the period
    /// (read as year * 100 + month, the int the summary procedure takes), and the two options the form sends.
    /// </summary>
    public class uscResumo_Movimento_Filtro : UserControl
    {
        /// <summary>
        /// Item values are the almx_pkey strings added in Carregar, and Almoxarifados rebuilds its
        /// objects from those values.
        /// </summary>
        private CheckedComboBoxEdit checkedComboBoxEdit_Almoxarifados = new CheckedComboBoxEdit { Name = "checkedComboBoxEdit_Almoxarifados", Dock = DockStyle.Top };
        private CheckedComboBoxEdit checkedComboBoxEdit_Tipos_Movimento = new CheckedComboBoxEdit { Name = "checkedComboBoxEdit_Tipos_Movimento", Dock = DockStyle.Top };
        private DateEdit dateEdit_Periodo_Inicio = new DateEdit { Name = "dateEdit_Periodo_Inicio", Dock = DockStyle.Top };
        private DateEdit dateEdit_Periodo_Fim = new DateEdit { Name = "dateEdit_Periodo_Fim", Dock = DockStyle.Top };
        private CheckEdit checkEdit_Produtos_Nao_Movimentados = new CheckEdit { Name = "checkEdit_Produtos_Nao_Movimentados", Dock = DockStyle.Top, Text = "Incluir produtos sem movimento" };
        private CheckEdit checkEdit_Apenas_OP_Vinculada_PV = new CheckEdit { Name = "checkEdit_Apenas_OP_Vinculada_PV", Dock = DockStyle.Top, Text = "Apenas OP vinculada a pedido de venda" };
        /// <summary>
        /// Set by the first OnLoad outside the designer, so Carregar runs at most once per
        /// instance.
        /// </summary>
        private bool myCarregado = false;

        public List<clsAlmoxarifado> Almoxarifados
        {
            get
            {
                // Builds fresh objects that carry only Pkey, one for each checked item value; with
                // nothing ticked the result is an empty list, not null.
                List<clsAlmoxarifado> xLista = new List<clsAlmoxarifado>();
                foreach (object xPkey in checkedComboBoxEdit_Almoxarifados.Properties.Items.GetCheckedValues())
                    xLista.Add(new clsAlmoxarifado { Pkey = xPkey.ToString() });
                return xLista;
            }
        }

        public List<clsTipo_Movimento> Tipos_Movimento
        {
            get
            {
                // Works like Almoxarifados: each checked GridCol_Pkey value becomes a
                // clsTipo_Movimento with only Pkey set.
                List<clsTipo_Movimento> xLista = new List<clsTipo_Movimento>();
                foreach (object xPkey in checkedComboBoxEdit_Tipos_Movimento.Properties.Items.GetCheckedValues())
                    xLista.Add(new clsTipo_Movimento { Pkey = xPkey.ToString() });
                return xLista;
            }
        }

        /// <summary>
        /// Packs the month as year * 100 + month and ignores the day: Year 2024 and Month 3 give
        /// 202400 + 3 = 202403. Comparing two such values therefore keeps calendar order.
        /// </summary>
        public int Periodo_Inicio => dateEdit_Periodo_Inicio.DateTime.Year * 100 + dateEdit_Periodo_Inicio.DateTime.Month;

        /// <summary>
        /// Uses the same year * 100 + month packing as Periodo_Inicio, read from the end editor.
        /// </summary>
        public int Periodo_Fim => dateEdit_Periodo_Fim.DateTime.Year * 100 + dateEdit_Periodo_Fim.DateTime.Month;

        public bool Inserir_Produtos_Nao_Movimentados => checkEdit_Produtos_Nao_Movimentados.Checked;

        public bool Apenas_OP_Vinculada_PV => checkEdit_Apenas_OP_Vinculada_PV.Checked;

        public uscResumo_Movimento_Filtro()
        {
            Dock = DockStyle.Fill;
            foreach (DateEdit xData in new[] { dateEdit_Periodo_Inicio, dateEdit_Periodo_Fim })
            {
                // Both formats show only month and year, so the day is hidden while the editor
                // still holds a full DateTime.
                xData.Properties.DisplayFormat.FormatString = "MM/yyyy";
                xData.Properties.EditFormat.FormatString = "MM/yyyy";
                // Both periods start at the first day of the current month, so if the user edits
                // nothing, start and end give the same packed value.
                xData.DateTime = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            }
            // Docked to the top, the last added stands first.
            Controls.AddRange(new Control[] {
                checkEdit_Apenas_OP_Vinculada_PV, checkEdit_Produtos_Nao_Movimentados,
                dateEdit_Periodo_Fim, new LabelControl { Text = "Período final (mês/ano)", Dock = DockStyle.Top },
                dateEdit_Periodo_Inicio, new LabelControl { Text = "Período inicial (mês/ano)", Dock = DockStyle.Top },
                checkedComboBoxEdit_Tipos_Movimento, new LabelControl { Text = "Tipos de movimento", Dock = DockStyle.Top },
                checkedComboBoxEdit_Almoxarifados, new LabelControl { Text = "Almoxarifados", Dock = DockStyle.Top } });
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // DesignMode is checked so the designer never opens a database connection; in that
            // case the flag stays false.
            if (myCarregado || DesignMode) return;
            myCarregado = true;
            Carregar();
        }

        /// <summary>Lists the warehouses of the logged-on user and every movement type.</summary>
        private void Carregar()
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                // One connection serves both lookups and is closed in finally, but only if it is
                // still open.
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                clsAlmoxarifado.Pegar_Almoxarifados(out DataSet dsAlmoxarifados, objConexao, Util.Logon.Usuario_Logado, new clsAlmoxarifado.clsFiltros());
                // Cleared before filling so a repeated call does not duplicate items; each item's
                // value is the key and its text is the description.
                checkedComboBoxEdit_Almoxarifados.Properties.Items.Clear();
                foreach (DataRow xRow in dsAlmoxarifados.Tables[0].Rows)
                    checkedComboBoxEdit_Almoxarifados.Properties.Items.Add(xRow["almx_pkey"].ToString(), xRow["almx_desc"].ToString());

                Manutencao_Tipos_Movimento objTipos = new Manutencao_Tipos_Movimento(Util.Sessao.Sessao_Atual, objConexao) { Filtros = new Manutencao_Tipos_Movimento_Filtro() };
                // Atualizar_Grid reports failure by returning the exception, and rethrowing it
                // sends it to the same catch as a warehouse-query failure.
                Exception objErro = objTipos.Atualizar_Grid();
                if (objErro != null) throw objErro;
                checkedComboBoxEdit_Tipos_Movimento.Properties.Items.Clear();
                foreach (Manutencao_Tipos_Movimento_GridCol xItem in objTipos.Itens)
                    checkedComboBoxEdit_Tipos_Movimento.Properties.Items.Add(xItem.GridCol_Pkey, xItem.GridCol_Completo);
            }
            catch (Exception ex)
            {
                // Errors are shown, not thrown, so the control still loads; a list filled before
                // the failure keeps its items and any later list stays empty.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }
    }
}

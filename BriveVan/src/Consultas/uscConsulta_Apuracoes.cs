// Written from its callers: frmConsultas (the query centre) creates the panel type that the chosen tree node holds, puts it in
// panelControl_Consulta (whose Tag holds the node's code, e.g. "R10.2"), reads its GridView_Consulta and, on "Atualizar", calls
// its Atualizar_Grid. The panels of its tree that no part holds derive from this base: the filters (period, and the others each
// panel asks for) over a read-only grid, opened on the last 30 days as the built panels of the tree are (uscPC_Fornecedor_Preferencial_Sint).
using System;
using System.Data;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using static BriveVan.Util;

namespace BriveVan.Consultas
{
    [System.ComponentModel.ToolboxItem(false)]
    public class uscConsulta_Apuracoes : UserControl
    {
        protected readonly PanelControl panelControl_Filtros = new PanelControl();
        protected readonly BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo objFiltro_Periodo = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
        protected readonly GridControl gridControl_Consulta = new GridControl();
        protected readonly GridView gridView_Consulta = new GridView();
        private int myProximo_X = 6;

        public GridView GridView_Consulta
        {
            get { return gridView_Consulta; }
        }

        /// <summary>
        /// The code of the node that opened the panel ("R10.1 - ..." gives "R10.1"), empty before the panel is placed.
        /// </summary>
        protected string ID_Consulta
        {
            get { return Parent == null || Parent.Tag == null ? string.Empty : Parent.Tag.ToString(); }
        }

        public uscConsulta_Apuracoes() : this(true)
        {
        }

        protected uscConsulta_Apuracoes(bool bPeriodo)
        {
            gridControl_Consulta.MainView = gridView_Consulta;
            gridControl_Consulta.ViewCollection.Add(gridView_Consulta);
            gridView_Consulta.GridControl = gridControl_Consulta;
            gridView_Consulta.OptionsBehavior.Editable = false;
            gridView_Consulta.OptionsView.ShowAutoFilterRow = true;
            gridView_Consulta.OptionsView.ShowFooter = true;
            gridControl_Consulta.Dock = DockStyle.Fill;
            panelControl_Filtros.Dock = DockStyle.Top;
            panelControl_Filtros.Height = 32;

            if (bPeriodo)
            {
                objFiltro_Periodo.CALTARIX_Exibir_CheckEdit = false;
                Adicionar_Filtro("Período:", objFiltro_Periodo, 180);
            }

            Controls.Add(gridControl_Consulta);
            Controls.Add(panelControl_Filtros);
            Size = new System.Drawing.Size(713, 469);
            Load += new EventHandler(uscConsulta_Apuracoes_Load);
        }

        /// <summary>
        /// Places a filter with its label after the ones already in the filter panel.
        /// </summary>
        protected void Adicionar_Filtro(string sTitulo, Control objFiltro, int iLargura)
        {
            LabelControl objLabel = new LabelControl();
            objLabel.Text = sTitulo;
            objLabel.Location = new System.Drawing.Point(myProximo_X, 9);
            objLabel.AutoSize = true;
            panelControl_Filtros.Controls.Add(objLabel);
            objFiltro.Location = new System.Drawing.Point(myProximo_X + 70, 6);
            objFiltro.Size = new System.Drawing.Size(iLargura, 20);
            panelControl_Filtros.Controls.Add(objFiltro);
            myProximo_X += 80 + iLargura;
        }

        private void uscConsulta_Apuracoes_Load(object sender, EventArgs e)
        {
            objFiltro_Periodo.CALTARIX_Data_Inicial = DateTime.Now.AddDays(-30);
            objFiltro_Periodo.CALTARIX_Data_Final = DateTime.Now;

            Iniciar();
        }

        /// <summary>
        /// What the panel sets up on load, past the period: the lists of its filters (one connection, closed after).
        /// </summary>
        protected virtual void Iniciar()
        {
        }

        /// <summary>
        /// Loads the panel's own procedure, sp_EVRANO_[panel]_Atualizar_Grid (the name its siblings' procedures follow), for
        /// the period and the parameters the panel adds, and binds its first table to the grid.
        /// </summary>
        public virtual void Atualizar_Grid()
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);
            Stored_Procedure objSP = new Stored_Procedure("sp_EVRANO_" + GetType().Name + "_Atualizar_Grid");

            objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, objFiltro_Periodo.CALTARIX_Data_Inicial, false);
            objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, objFiltro_Periodo.CALTARIX_Data_Final, false);
            Adicionar_Parametros(objSP);

            objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            gridControl_Consulta.DataSource = objSP.Retorno_DataSet.Tables[0];

            objConexao.Fechar();
            Apos_Atualizar();
        }

        protected virtual void Adicionar_Parametros(Stored_Procedure objSP)
        {
        }

        protected virtual void Apos_Atualizar()
        {
        }

        /// <summary>
        /// A filter left empty goes to the procedure as NULL.
        /// </summary>
        protected static object Valor(object objValor)
        {
            return objValor ?? DBNull.Value;
        }
    }
}

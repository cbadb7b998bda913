/*
 * Shows how a título is linked to others, in two read-only grids: the títulos it came from
 * (Origens) and those generated from it (Destinos). Carregar binds both lists of
 * Titulo_Renegociacao.Item and enables the buttons by row count; a null renegotiation leaves both
 * grids empty. The Detalhar buttons and row double-clicks read the focused item and raise
 * Abrir_Titulo with its ID and Pkey, so the host opens the título. The undo button only raises
 * Desfazer_Agrupamento, and Permitir_Desfazer decides whether it is shown.
 */
using System;
using System.Windows.Forms;
using BriveVan.Negocios.Financeiro;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using static BriveVan.Util;

namespace BriveVan.Financeiro.Manutencao_Titulos
{
    public partial class uscTitulo_Renegociacao : DevExpress.XtraEditors.XtraUserControl
    {
        public event EventHandler<Abrir_Titulo_EventArgs> Abrir_Titulo;
        public event EventHandler Desfazer_Agrupamento;

        public uscTitulo_Renegociacao()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            barButtonItem_Detalhar_Origens.ItemClick += (s, e) => Detalhar(gridView_Origens);
            barButtonItem_Detalhar_Destinos.ItemClick += (s, e) => Detalhar(gridView_Destinos);
            barButtonItem_Desfazer_Agrupamento.ItemClick += (s, e) => Desfazer_Agrupamento?.Invoke(this, EventArgs.Empty);

            // Clique duplo em uma linha abre o título correspondente.
            foreach (DevExpress.XtraGrid.Views.Grid.GridView objView_Evento in new[] { gridView_Origens, gridView_Destinos })
            {
                // Each handler keeps its own view, so a double-click details a row of the grid
                // that was clicked.
                var objView = objView_Evento;
                objView.DoubleClick += (s, e) =>
                {
                    // MousePosition is in screen coordinates and is converted to grid coordinates;
                    // clicks on headers or empty space then do nothing.
                    GridHitInfo objHit = objView.CalcHitInfo(objView.GridControl.PointToClient(MousePosition));
                    if (objHit.InRow) Detalhar(objView);
                };
            }
        }

        public void Carregar(Titulo_Renegociacao objRenegociacao)
        {
            System.Collections.Generic.List<Titulo_Renegociacao.Item> objOrigens =
                objRenegociacao == null ? new System.Collections.Generic.List<Titulo_Renegociacao.Item>() : objRenegociacao.Origens;
            System.Collections.Generic.List<Titulo_Renegociacao.Item> objDestinos =
                objRenegociacao == null ? new System.Collections.Generic.List<Titulo_Renegociacao.Item>() : objRenegociacao.Destinos;

            gridControl_Origens.DataSource = objOrigens;
            gridControl_Destinos.DataSource = objDestinos;

            barButtonItem_Detalhar_Origens.Enabled = objOrigens.Count > 0;
            barButtonItem_Detalhar_Destinos.Enabled = objDestinos.Count > 0;
            // Enabled follows the Origens count, while Permitir_Desfazer sets visibility; the
            // button works only when both allow it.
            barButtonItem_Desfazer_Agrupamento.Enabled = objOrigens.Count > 0;
        }

        public void Permitir_Desfazer(bool bPermitir)
        {
            barButtonItem_Desfazer_Agrupamento.Visibility = bPermitir ? DevExpress.XtraBars.BarItemVisibility.Always : DevExpress.XtraBars.BarItemVisibility.Never;
        }

        private void Detalhar(DevExpress.XtraGrid.Views.Grid.GridView objView)
        {
            Titulo_Renegociacao.Item objItem = objView.GetFocusedRow() as Titulo_Renegociacao.Item;
            // With no focused row, as in an empty grid, a message is shown and no event is raised.
            if (objItem == null)
            {
                Mensagem.Exibir_Informacao("Escolha na lista o título a detalhar.");
                return;
            }

            Abrir_Titulo?.Invoke(this, new Abrir_Titulo_EventArgs { ID = objItem.GridCol_ID, Pkey = objItem.GridCol_Pkey });
        }

        public class Abrir_Titulo_EventArgs : EventArgs
        {
            public int ID { get; set; }
            public string Pkey { get; set; }
        }
    }
}

/*
 * Collects the picking search criteria, a period and an optional production order number, and
 * passes the filter container's refresh request on to its own subscribers. On load it hooks the
 * container's clear and refresh events and resets the period. Callers read the criteria through
 * the properties, and reading the order number can rewrite the text box.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXPeriodo;
using CALTARIX.Funcoes;

namespace BriveVan.Producao.Manutencao_Picking
{
    [ToolboxItem(false)]
    public partial class uscManutencao_Picking_Filtro : UserControl
    {
        /// <summary>
        /// Raised whenever the filter container requests a refresh, with the container's sender and
        /// arguments passed through unchanged.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Atualizar_Grid;

        //ALTURA
        //===========================================================================================================
        public Int32 CALTARIX_Altura { get { return uscMenu_Navegacao_Filtro_Container_Picking.Height; } }

        //PERIODO
        //===========================================================================================================
        public DateTime CALTARIX_Data_Inicial { get { return (evranoPeriodo_Periodo.CALTARIX_Data_Preenchida ? evranoPeriodo_Periodo.CALTARIX_Data_Inicial : DateTime.MinValue); } }
        /// <summary>
        /// Both dates fall back to DateTime.MinValue when the period control reports no date
        /// filled.
        /// </summary>
        public DateTime CALTARIX_Data_Final { get { return (evranoPeriodo_Periodo.CALTARIX_Data_Preenchida ? evranoPeriodo_Periodo.CALTARIX_Data_Final : DateTime.MinValue); } }

        //ORDEM DE PRODUCAO
        //===========================================================================================------------
        public String CALTARIX_Ordem_Producao 
        { 
            get 
            {
                // Pads only when Numeros.Eh_Numero accepts the trimmed text and it is shorter than
                // MaxLength, which the designer sets to 10; for example "123" becomes "0000000123"
                // and is written back into the box.
                if (Numeros.Eh_Numero(textEdit_OP.Text.Trim()) && textEdit_OP.Text.Trim().Length < textEdit_OP.Properties.MaxLength)
                {
                    textEdit_OP.Text = textEdit_OP.Text.Trim().PadLeft(textEdit_OP.Properties.MaxLength, '0');
                }

                // Text that was not padded comes back exactly as typed, untrimmed.
                return textEdit_OP.Text;
            } 
        }

        //===========================================================================================================
        public uscManutencao_Picking_Filtro()
        {
            InitializeComponent();
        }

        //===========================================================================================================
        private void uscManutencao_Picking_Filtro_Load(object sender, EventArgs e)
        {
            uscMenu_Navegacao_Filtro_Container_Picking.CALTARIX_Limpar_Filtros += (s, ee) =>
            {
                Limpar_Filtros(); ;
            };

            uscMenu_Navegacao_Filtro_Container_Picking.CALTARIX_Atualizar_Grid += (s, ee) =>
            {
                CALTARIX_Atualizar_Grid?.Invoke(s, ee);
            };

            Inicializar_Componentes();
        }

        //===========================================================================================================
        private void Inicializar_Componentes()
        {
            Limpar_Filtros();
        }

        //#### FUNCOES ########################################################

        //===========================================================================================================
        private void Limpar_Filtros()
        {
            // Sets the period from one month before now up to now, time of day included, on load
            // and whenever the container clears the filters.
            evranoPeriodo_Periodo.CALTARIX_Data_Inicial = DateTime.Now.AddMonths(-1);
            evranoPeriodo_Periodo.CALTARIX_Data_Final = DateTime.Now;
        }
    }
}

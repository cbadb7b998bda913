using System;
using System.Windows.Forms;

namespace BriveVan.CRM.Manutencao_Visitas
{
    /// <summary>
    /// Filtro da tela de manutenção de Visitas.
    /// </summary>
    public partial class uscManutencao_Visitas_Filtro : UserControl
    {
        /// <summary>
        /// Evento para passar o DataSource.
        /// </summary>
        public event EventHandler<EventArgs> CALTARIX_Atualizar_Grid;

        #region Propriedades

        /// <summary>
        /// <see cref="bool"/> - Indica se a data está preenchida.
        /// </summary>
        public bool Data_Preenchida
        {
            get
            {
                return this.evranoPeriodo_Emissao.CALTARIX_Data_Preenchida;
            }
        }

        /// <summary>
        /// <see cref="DateTime"/> - Retorna a data inicial do filtro.
        /// </summary>
        public DateTime Data_Inicial
        {
            get
            {
                return evranoPeriodo_Emissao.CALTARIX_Data_Inicial;
            }
        }

        /// <summary>
        /// <see cref="DateTime"/> - Retorna a data final do filtro.
        /// </summary>
        public DateTime Data_Final
        {
            get
            {
                return evranoPeriodo_Emissao.CALTARIX_Data_Final;
            }
        }

        public Objetos.clsVendedor Vendedor
        {
            get
            {
                return this.uscFiltro_Vendedor_Vendedor.CALTARIX_Vendedor;
            }
        }

        public Objetos.clsCliente Cliente
        {
            get
            {
                return this.uscFiltro_Cliente_Persistencia_Simples1.CALTARIX_Cliente;
            }
        }

        #endregion

        /// <summary>
        /// Construtor do UserControl.
        /// </summary>
        public uscManutencao_Visitas_Filtro()
        {
            InitializeComponent();

            this.Dock = DockStyle.Fill;

            // Re-raise the container's refresh event with its original sender and args. If nothing
            // has subscribed to CALTARIX_Atualizar_Grid, the click does nothing.
            this.uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => 
            {
                CALTARIX_Atualizar_Grid?.Invoke(s, e);
            };
            // The container's clear button resets only what Limpar_Filtros touches: the period and
            // the salesperson.
            this.uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => 
            {
                this.Limpar_Filtros();
            };

            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // This connection is opened only to fill the salesperson lookup and is closed as soon
            // as loading finishes.
            CALTARIX.ConexaoSqlClient objConexaoSqlClient = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            this.uscFiltro_Vendedor_Vendedor.CALTARIX_Carregar(objConexaoSqlClient, Componentes.Filtros.CALTARIXFiltro_Vendedor_searchLookUpEdit.eLoadType.Apenas_Ativos);

            objConexaoSqlClient.Fechar();

            // Runs last so the fixed dates set in the designer are replaced by the default 30-day
            // window.
            this.Limpar_Filtros();
        }

        /// <summary>
        /// Limpar os filtros.
        /// </summary>
        public void Limpar_Filtros()
        {
            // The default window ends now and starts 30 days earlier. For example, if now is 10
            // March 14:00, it starts 8 February 14:00.
            this.evranoPeriodo_Emissao.CALTARIX_Data_Inicial = DateTime.Now.AddDays(-30);
            this.evranoPeriodo_Emissao.CALTARIX_Data_Final = DateTime.Now;
            this.uscFiltro_Vendedor_Vendedor.CALTARIX_Limpar();
        }
    }
}

/*
 * Wraps one CALTARIXPersistencia_Combo in a user control used as a carrier filter. It exposes the
 * combo's keys, their quoted SQL IN text and count, and passes clear and add calls through. On
 * Load it attaches the combo's search handler and a Resize handler that keeps both heights equal.
 * F3 opens the carrier search form and adds every carrier chosen there, while ENTER builds an
 * entry from the typed value over a connection opened for that branch.
 */
using CALTARIX.Winforms.Componentes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan._Componentes
{

    public partial class uscFiltro_Transportadora_Persistencia_Combo : UserControl
    {

        /// <summary>
        /// Returns the inner combo for callers that need members not passed through here.
        /// </summary>
        public CALTARIXPersistencia_Combo CALTARIX_Controle_Persistencia_Combo
        {
            get
            {
                return CALTARIXPersistencia_Combo_Transportadora;
            }
        }

        /// <summary>
        /// Hidden from the designer; reads the combo's current keys each time it is read.
        /// </summary>
        [Browsable(false)]
        public List<string> CALTARIX_Fornecedores
        {
            get
            {
                return CALTARIXPersistencia_Combo_Transportadora.CALTARIX_Chaves;
            }
        }

        /// <summary>
        /// Reads the combo's keys as quoted SQL IN text on each get.
        /// </summary>
        [Browsable(false)]
        public string CALTARIX_Fornecedores_SQL_IN
        {
            get
            {
                return CALTARIXPersistencia_Combo_Transportadora.CALTARIX_Chaves_SQL_IN_Com_Aspa;
            }
        }

        [Browsable(false)]
        public int CALTARIX_Count
        {
            get
            {
                return CALTARIXPersistencia_Combo_Transportadora.CALTARIX_Count;
            }
        }

        [Browsable(true)]
        public uscFiltro_Transportadora_Persistencia_Combo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handlers are attached on Load, and the height is synced at once because no Resize has
        /// fired yet.
        /// </summary>
        private void uscFiltro_Transportadora_Persistencia_Combo_Load(object sender, EventArgs e)
        {
            CALTARIXPersistencia_Combo_Transportadora.CALTARIX_Procurar += EvranoPersistencia_Combo_Transportadora_Procurar;
            this.Resize += uscFiltro_Transportadora_Persistencia_Combo_Resize;
            Inicializar_Componentes();
        }

        /// <summary>
        /// Keeps the control as tall as the docked combo, e.g. 58 pixels become 43.
        /// </summary>
        void uscFiltro_Transportadora_Persistencia_Combo_Resize(object sender, EventArgs e)
        {
            this.Height = CALTARIXPersistencia_Combo_Transportadora.Height;
        }

        void EvranoPersistencia_Combo_Transportadora_Procurar(object sender, CALTARIXPesistencia_Combo_ProcurarEventArgs e)
        {
            // F3 adds one entry per carrier chosen in the search form, but only when the form
            // returns true.
            if (e.Origem_Solicitacao == CALTARIXPesistencia_Combo_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_F3)
            {
                List<BriveVan.Objetos.clsTransportadora> clsTransportadora = new List<BriveVan.Objetos.clsTransportadora>();
                if (Util.Formularios.Exibir_Buscar_Transportadora(out clsTransportadora, true))
                {
                    foreach (var item in clsTransportadora)
                    {
                        e.Chaves.Add(new CALTARIXPesistencia_Combo_Chaves() { Chave_Primaria = item.ID, Codigo = item.Codigo, Descricao = item.Fantasia });
                    }
                }

            }

            else if (e.Origem_Solicitacao == CALTARIXPesistencia_Combo_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER)
            {
                // The connection is created for this branch and closed after the entry is added.
                CALTARIX.ConexaoSqlClient Con_Local = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                BriveVan.Objetos.clsTransportadora clsTransportadora = new BriveVan.Objetos.clsTransportadora(null, Con_Local);
                clsTransportadora.ID = e.Codigo_Digitado;

                e.Chaves.Add(new CALTARIXPesistencia_Combo_Chaves() { Chave_Primaria = clsTransportadora.ID, Codigo = clsTransportadora.Codigo, Descricao = clsTransportadora.Fantasia });

                Con_Local.Fechar();
            }
        }

        #region Rotinas Internas

        private void Inicializar_Componentes()
        {
            this.Height = CALTARIXPersistencia_Combo_Transportadora.Height;
        }


        #endregion

        #region Rotinas Publicas


        /// <summary>
        /// Clears the combo's entries.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            CALTARIXPersistencia_Combo_Transportadora.Limpar();
        }

        /// <summary>
        /// Adds an entry to the combo directly, bypassing the search handler.
        /// </summary>
        public void CALTARIX_Adicionar_Valor(string sChave_Primaria, string sCodigo, string sDescricao)
        {
            CALTARIXPersistencia_Combo_Transportadora.Adicionar_Valor(sChave_Primaria, sCodigo, sDescricao);
        }

        #endregion

    }
}

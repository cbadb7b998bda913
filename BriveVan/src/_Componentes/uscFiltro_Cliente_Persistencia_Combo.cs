/*
 * Wraps one CALTARIXPersistencia_Combo in a user control used as a client filter. It exposes the
 * combo's selected keys, their SQL IN text and count, and passes clear and add calls through to
 * it. On Load it subscribes to the combo's search event and to its own Resize, then sets its
 * height to the combo's. When the combo asks for a search, F3 opens the client search form and
 * adds each returned client. ENTER instead loads the one client whose code was typed, over a
 * connection opened for that lookup.
 */
using CALTARIX.Winforms.Componentes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan._Componentes
{

    public partial class uscFiltro_Cliente_Persistencia_Combo : UserControl
    {

        /// <summary>
        /// Returns the inner combo itself, so callers can reach members this control does not pass
        /// through.
        /// </summary>
        public CALTARIXPersistencia_Combo CALTARIX_Controle_Persistencia_Combo
        {
            get
            {
                return CALTARIXPersistencia_Combo_Cliente;
            }
        }

        /// <summary>
        /// Browsable(false) keeps this runtime value out of the designer's property grid; like the
        /// two below, it reads the combo on every get, so it always matches the current selection.
        /// </summary>
        [Browsable(false)]
        public List<string> CALTARIX_Clientes
        {
            get
            {
                return CALTARIXPersistencia_Combo_Cliente.CALTARIX_Chaves;
            }
        }

        [Browsable(false)]
        public string CALTARIX_Clientes_SQL_IN
        {
            get
            {
                return CALTARIXPersistencia_Combo_Cliente.CALTARIX_Chaves_SQL_IN_Com_Aspa;
            }
        }

        [Browsable(false)]
        public int CALTARIX_Count
        {
            get
            {
                return CALTARIXPersistencia_Combo_Cliente.CALTARIX_Count;
            }
        }

        [Browsable(true)]
        public uscFiltro_Cliente_Persistencia_Combo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handlers are attached here rather than in the constructor, and the height is synced at
        /// once because no Resize has fired yet.
        /// </summary>
        private void uscFiltro_Equipamento_Persistencia_Combo_Load(object sender, EventArgs e)
        {
            CALTARIXPersistencia_Combo_Cliente.CALTARIX_Procurar += EvranoPersistencia_Combo_Equipamento_Procurar;
            this.Resize += uscFiltro_Equipamento_Persistencia_Combo_Resize;
            Inicializar_Componentes();
        }

        /// <summary>
        /// Keeps the control exactly as tall as the docked combo, e.g. the designer's 58 pixels
        /// shrink to the combo's 43.
        /// </summary>
        void uscFiltro_Equipamento_Persistencia_Combo_Resize(object sender, EventArgs e)
        {
            this.Height = CALTARIXPersistencia_Combo_Cliente.Height;
        }

        /// <summary>
        /// Results go into e.Chaves; a cancelled search or an unknown code adds nothing.
        /// </summary>
        void EvranoPersistencia_Combo_Equipamento_Procurar(object sender, CALTARIXPesistencia_Combo_ProcurarEventArgs e)
        {
            if (e.Origem_Solicitacao == CALTARIXPesistencia_Combo_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_F3)
            {
                List<BriveVan.Objetos.clsCliente> Objclientes = new List<BriveVan.Objetos.clsCliente>();
                // Only when the search form returns true are the chosen clients copied, each keyed
                // by ID, with its code and Fantasia as the description.
                if (Util.Formularios.Exibir_Buscar_Cliente(out Objclientes, true))
                {
                    foreach (var item in Objclientes)
                    {
                        e.Chaves.Add(new CALTARIXPesistencia_Combo_Chaves() { Chave_Primaria = item.ID, Codigo = item.Codigo, Descricao = item.Fantasia });
                    }
                }

            }

            else if (e.Origem_Solicitacao == CALTARIXPesistencia_Combo_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER)
            {
                // Each ENTER press opens its own connection and closes it once the lookup ends.
                CALTARIX.ConexaoSqlClient Con_Local = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                BriveVan.Objetos.clsCliente Objcliente = new BriveVan.Objetos.clsCliente(null, Con_Local);
                Objcliente.Codigo = e.Codigo_Digitado;

                // The lookup is by the typed code, not by key, so the loaded ID becomes the key.
                if (Objcliente.Carregar_Para_Persistencia(BriveVan.Objetos.ClasseBase.eCarregar_Persistencia_Por.Codigo))
                {
                    e.Chaves.Add(new CALTARIXPesistencia_Combo_Chaves() { Chave_Primaria = Objcliente.ID, Codigo = Objcliente.Codigo, Descricao = Objcliente.Fantasia });
                }

                Con_Local.Fechar();
            }
        }

        #region Rotinas Internas

        private void Inicializar_Componentes()
        {
            this.Height = CALTARIXPersistencia_Combo_Cliente.Height;
        }

        #endregion

        #region Rotinas Publicas


        /// <summary>
        /// Clears the combo's entries by calling its Limpar.
        /// </summary>
        public void CALTARIX_Limpar()
        {
            CALTARIXPersistencia_Combo_Cliente.Limpar();
        }

        /// <summary>
        /// Adds an entry straight to the combo, without going through the search handler above.
        /// </summary>
        public void CALTARIX_Adicionar_Valor(string sChave_Primaria, string sCodigo, string sDescricao)
        {
            CALTARIXPersistencia_Combo_Cliente.Adicionar_Valor(sChave_Primaria, sCodigo, sDescricao);
        }

        #endregion

    }
}

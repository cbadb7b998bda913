using System;
using DevExpress.XtraEditors;

namespace ValroZa.Menus
{
    /// <summary>
    /// Os campos de um menu, para o formulário de editar.
    /// <para>
    /// É burro de propósito: mostra e recebe os valores, só. A decisão de criar, mudar e bloquear fica no
    /// formulário - aqui não tem base de dados nem diálogo.
    /// </para>
    /// </summary>
    public partial class uscMenus_Menu : DevExpress.XtraEditors.XtraUserControl
    {
        private bool myCarregando;
        private clsMenus_Menu myMenu;

        /// <summary>Avisa que algum campo mudou, para o formulário acender o "alterado".</summary>
        public event EventHandler CALTARIX_Alterado;

        /// <summary>Se algum campo mudou desde o último carregar.</summary>
        internal bool Alterado { get; private set; }

        /// <summary>O menu carregado. Null no estado limpo.</summary>
        internal clsMenus_Menu Menu { get { return myMenu; } }

        /// <summary>
        /// Liga os avisos de mudança.
        /// </summary>
        public uscMenus_Menu()
        {
            InitializeComponent();

            // Every editable field reports edits. Marcar_Alterado drops them while loading or
            // read-only.
            textEdit_Classificacao.EditValueChanged += (s, e) => Marcar_Alterado();
            textEdit_Nome_PT.EditValueChanged += (s, e) => Marcar_Alterado();
            textEdit_Nome_EN.EditValueChanged += (s, e) => Marcar_Alterado();
            textEdit_Nome_ES.EditValueChanged += (s, e) => Marcar_Alterado();
            textEdit_Nome_DE.EditValueChanged += (s, e) => Marcar_Alterado();
            textEdit_Icone.EditValueChanged += (s, e) => Marcar_Alterado();
            textEdit_Namespace.EditValueChanged += (s, e) => Marcar_Alterado();
            textEdit_Tela.EditValueChanged += (s, e) => Marcar_Alterado();
            checkEdit_CRUD.EditValueChanged += (s, e) => Marcar_Alterado();
            checkEdit_Impressao.EditValueChanged += (s, e) => Marcar_Alterado();

            // The type is adjusted first, clearing the fields it no longer uses. Those clears also
            // fire Marcar_Alterado.
            imageComboBoxEdit_Tipo.EditValueChanged += (s, e) =>
            {
                Ajustar_Tipo(true);
                Marcar_Alterado();
            };

            // Starts with no menu and read-only, so Ler returns null until Carregar.
            Limpar();
        }

        /// <summary>
        /// Mostra um menu. GUID e esquema são só de leitura. O ID Página sai do próprio GUID.
        /// </summary>
        internal void Carregar(clsMenus_Menu objMenu, string sEsquema, bool bNovo)
        {
            // Raised while filling, so the field change events neither mark the menu as altered
            // nor run Ajustar_Tipo(true), which would wipe values that were just loaded.
            myCarregando = true;
            try
            {
                textEdit_Classificacao.EditValue = objMenu.Classificacao;
                imageComboBoxEdit_Tipo.EditValue = (int)objMenu.Tipo;
                textEdit_Nome_PT.EditValue = objMenu.Nome_PT;
                textEdit_Nome_EN.EditValue = objMenu.Nome_EN;
                textEdit_Nome_ES.EditValue = objMenu.Nome_ES;
                textEdit_Nome_DE.EditValue = objMenu.Nome_DE;
                textEdit_Icone.EditValue = objMenu.Icone;
                textEdit_Namespace.EditValue = objMenu.Namespace;
                textEdit_Tela.EditValue = objMenu.Tela;
                checkEdit_CRUD.Checked = objMenu.CRUD;
                checkEdit_Impressao.Checked = objMenu.Impressao;
                textEdit_Esquema.EditValue = sEsquema;
                textEdit_ID.EditValue = objMenu.ID.ToString().ToUpper();
            }
            finally
            {
                myCarregando = false;
            }

            // Must be set before Ajustar_Tipo, which reads myMenu to fill the page ID.
            myMenu = objMenu;
            // A new menu counts as altered from the start, so the host can save it without any
            // edit. No event is raised here.
            Alterado = bNovo;
            Aplicar_Somente_Leitura(false);
            // Runs after the loading flag is cleared, because Ajustar_Tipo does nothing while
            // loading. Passing false keeps the loaded values and only sets the enabled state, the
            // label and the page ID.
            Ajustar_Tipo(false);
        }

        /// <summary>Volta para o estado sem nada carregado: campos vazios e só leitura.</summary>
        internal void Limpar()
        {
            myCarregando = true;
            try
            {
                textEdit_Classificacao.EditValue = null;
                imageComboBoxEdit_Tipo.EditValue = 0;
                textEdit_Nome_PT.EditValue = null;
                textEdit_Nome_EN.EditValue = null;
                textEdit_Nome_ES.EditValue = null;
                textEdit_Nome_DE.EditValue = null;
                textEdit_Icone.EditValue = null;
                textEdit_Namespace.EditValue = null;
                textEdit_Tela.EditValue = null;
                checkEdit_CRUD.Checked = false;
                checkEdit_Impressao.Checked = false;
                textEdit_Esquema.EditValue = null;
                textEdit_ID.EditValue = null;
                // Carregar does not set this field. Ajustar_Tipo fills it.
                textEdit_ID_Pagina.EditValue = null;
            }
            finally
            {
                myCarregando = false;
            }

            myMenu = null;
            Alterado = false;
            Aplicar_Somente_Leitura(true);
        }

        /// <summary>
        /// Junta os campos num menu novo, com o GUID e o esquema do menu carregado. Null no estado limpo.
        /// </summary>
        internal clsMenus_Menu Ler()
        {
            if (myMenu == null)
                return null;

            // A new object each call. ID and Esquema_ID come from the loaded menu, never from the
            // read-only fields. Empty fields give "" rather than null.
            return new clsMenus_Menu
            {
                ID = myMenu.ID,
                Esquema_ID = myMenu.Esquema_ID,
                Classificacao = Texto(textEdit_Classificacao),
                Tipo = Tipo_Escolhido(),
                Nome_PT = Texto(textEdit_Nome_PT),
                Nome_EN = Texto(textEdit_Nome_EN),
                Nome_ES = Texto(textEdit_Nome_ES),
                Nome_DE = Texto(textEdit_Nome_DE),
                Icone = Texto(textEdit_Icone),
                Namespace = Texto(textEdit_Namespace),
                Tela = Texto(textEdit_Tela),
                CRUD = checkEdit_CRUD.Checked,
                Impressao = checkEdit_Impressao.Checked
            };
        }

        /// <summary>
        /// Põe uma classificação no campo, sem mexer no resto.
        /// </summary>
        internal void Definir_Classificacao(string sClassificacao)
        {
            // This is not wrapped in the loading flag. When the panel is editable, it marks the
            // menu altered and raises the event.
            textEdit_Classificacao.EditValue = sClassificacao;
        }

        /// <summary>Joga o cursor no nome em português.</summary>
        internal void Focar_Nome()
        {
            textEdit_Nome_PT.Focus();
        }

        /// <summary>
        /// This flag also gates Marcar_Alterado and the clearing in Ajustar_Tipo. Esquema, ID and
        /// ID_Pagina stay read-only from the designer.
        /// </summary>
        private void Aplicar_Somente_Leitura(bool bSomente_Leitura)
        {
            mySomente_Leitura = bSomente_Leitura;

            textEdit_Classificacao.Properties.ReadOnly = bSomente_Leitura;
            imageComboBoxEdit_Tipo.Properties.ReadOnly = bSomente_Leitura;
            textEdit_Nome_PT.Properties.ReadOnly = bSomente_Leitura;
            textEdit_Nome_EN.Properties.ReadOnly = bSomente_Leitura;
            textEdit_Nome_ES.Properties.ReadOnly = bSomente_Leitura;
            textEdit_Nome_DE.Properties.ReadOnly = bSomente_Leitura;
            textEdit_Icone.Properties.ReadOnly = bSomente_Leitura;
            textEdit_Namespace.Properties.ReadOnly = bSomente_Leitura;
            textEdit_Tela.Properties.ReadOnly = bSomente_Leitura;
            checkEdit_CRUD.Properties.ReadOnly = bSomente_Leitura;
            checkEdit_Impressao.Properties.ReadOnly = bSomente_Leitura;
        }

        /// <summary>
        /// Liga e desliga os campos do tipo, na mudança pelo usuário e no carregar.
        /// <para>
        /// Namespace e as duas marcas são de tela: grupo, painel e rota não têm. Tela é o GUID no Painel e o
        /// caminho da rota na web, e grupo não abre nada. O campo da linha de baixo (ID página) fica vazio
        /// quando o tipo não tem página: não tem o que mostrar.
        /// </para>
        /// <para>O bLimpar tira o que o tipo não usa, na mudança feita pelo usuário; no carregar só ajusta, que o
        /// menu lido já vem do jeito que o tipo pede.</para>
        /// </summary>
        private void Ajustar_Tipo(bool bLimpar)
        {
            if (myCarregando)
                return;

            var tTipo = Tipo_Escolhido();
            // Only Tela, Tela_Cheia and Fora_ATMOS use namespace and flags. Painel_Controle and
            // Rota_Web use only the Tela field, and Grupo uses neither.
            bool bTela = tTipo == eMenus_Tipo.Tela || tTipo == eMenus_Tipo.Tela_Cheia || tTipo == eMenus_Tipo.Fora_ATMOS;
            bool bHa_Pagina = tTipo != eMenus_Tipo.Grupo;

            // Clears only on a user change to an editable menu.
            if (bLimpar && !mySomente_Leitura)
            {
                if (!bTela)
                {
                    textEdit_Namespace.EditValue = null;
                    checkEdit_CRUD.Checked = false;
                    checkEdit_Impressao.Checked = false;
                }

                if (!bHa_Pagina)
                    textEdit_Tela.EditValue = null;
            }

            textEdit_Namespace.Enabled = bTela;
            textEdit_Tela.Enabled = bHa_Pagina;
            checkEdit_CRUD.Enabled = bTela;
            checkEdit_Impressao.Enabled = bTela;

            layoutControlItem_Tela.Text = tTipo == eMenus_Tipo.Rota_Web ? "Rota:"
                                        : tTipo == eMenus_Tipo.Painel_Controle ? "GUID do painel:"
                                        : "Tela:";

            // Empty when nothing is loaded or the type is Grupo.
            textEdit_ID_Pagina.EditValue = myMenu == null || !bHa_Pagina ? string.Empty
                                                                        : clsMenus_Menu.ID_Pagina_De(myMenu.ID);
        }

        private eMenus_Tipo Tipo_Escolhido()
        {
            // An empty combo is read as Grupo, value 0.
            if (imageComboBoxEdit_Tipo.EditValue == null || imageComboBoxEdit_Tipo.EditValue == DBNull.Value)
                return eMenus_Tipo.Grupo;

            // Item values 0 to 5 in the combo map onto eMenus_Tipo.
            return (eMenus_Tipo)Convert.ToInt32(imageComboBoxEdit_Tipo.EditValue);
        }

        private void Marcar_Alterado()
        {
            if (myCarregando || mySomente_Leitura)
                return;

            Alterado = true;
            // Raised on every change, even when already altered. Alterado is set first, so
            // handlers see true.
            CALTARIX_Alterado?.Invoke(this, EventArgs.Empty);
        }

        private static string Texto(TextEdit objCampo)
        {
            // Null and whitespace-only both give "". Example: "  Vendas " gives "Vendas".
            return objCampo.EditValue == null ? string.Empty : objCampo.EditValue.ToString().Trim();
        }

        /// <summary>
        /// Starts true so changes made before the first Limpar are ignored.
        /// </summary>
        private bool mySomente_Leitura = true;
    }
}

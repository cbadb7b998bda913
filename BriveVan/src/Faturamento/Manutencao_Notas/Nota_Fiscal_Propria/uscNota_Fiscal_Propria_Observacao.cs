/*
 * A user control that holds an observation text in a memo and offers a lookup of fiscal history
 * entries that can replace or extend that text. It starts locked, because myBloqueado starts true
 * and the lookup is made read-only at startup. Bloquear(false) unlocks the memo, loads the history
 * list once from the database and makes the lookup editable. The two buttons are enabled only
 * while the control is unlocked and an entry is selected.
 */
using System;
using System.ComponentModel;
using System.Data;

using DevExpress.XtraEditors.Repository;

using CALTARIX;

using static BriveVan.Util;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public partial class uscNota_Fiscal_Propria_Observacao : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set only after a load succeeds, so later unlocks skip the database; if the load throws
        /// it stays false and the next unlock tries again.
        /// </summary>
        private bool myHistoricos_Carregados = false;
        public uscNota_Fiscal_Propria_Observacao()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        #region _. Métodos Auxiliares .__________

        private void Inicializar_Componentes()
        {
            caltarixFiltro_Historico_Fiscal.CALTARIX_ReadOnly = true;
            caltarixFiltro_Historico_Fiscal.TabStop = false;

            // Each change of the selected entry re-evaluates whether the buttons may be enabled.
            caltarixFiltro_Historico_Fiscal.Controle_SearchLookUpEdit.EditValueChanged += delegate (object s, EventArgs e)
            {
                Ajustar_Botoes();
            };

            simpleButton_Aplicar.Click += delegate(object s, EventArgs e)
            {
                // An ID of int.MinValue means no entry is selected, so the click does nothing.
                if (caltarixFiltro_Historico_Fiscal.CALTARIX_Historico_ID != int.MinValue)
                {
                    // Replaces the whole text; a null history entry becomes an empty memo.
                    memoEdit_Texto.Text = (caltarixFiltro_Historico_Fiscal.CALTARIX_Historico ?? string.Empty).Trim();
                }
            };

            simpleButton_Somar.Click += delegate(object s, EventArgs e)
            {
                if (caltarixFiltro_Historico_Fiscal.CALTARIX_Historico_ID != int.MinValue)
                {
                    // Appends the entry after a space, and Trim drops that space when the memo was
                    // empty: "A" plus "B" gives "A B", while "" plus "B" gives "B".
                    memoEdit_Texto.Text = (memoEdit_Texto.Text + " " + caltarixFiltro_Historico_Fiscal.CALTARIX_Historico).Trim();
                }
            };
        }

        private void Ajustar_Botoes()
        {
            // Both buttons share one rule: the control is unlocked and an entry is selected.
            bool bHabilitar = !myBloqueado && caltarixFiltro_Historico_Fiscal.CALTARIX_Historico_ID != int.MinValue;

            simpleButton_Aplicar.Enabled = bHabilitar;
            simpleButton_Somar.Enabled = bHabilitar;
        }

        private void Carregar_Historicos()
        {
            if (myHistoricos_Carregados)
            {
                return;
            }

            var xConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            try
            {
                caltarixFiltro_Historico_Fiscal.CALTARIX_Carregar(xConexao);
                caltarixFiltro_Historico_Fiscal.CALTARIX_Limpar();

                myHistoricos_Carregados = true;
            }
            finally
            {
                // Runs in finally, so the connection is closed even when loading throws, but only
                // if it is still open.
                if (xConexao.Estado_Conexao == ConnectionState.Open)
                {
                    xConexao.Fechar();
                }
            }
        }

        #endregion

        #region _. Propriedades Personalizadas .___________________

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CALTARIX_Titulo
        {
            get { return layoutControlGroup_Titulo.Text; }
            set { layoutControlGroup_Titulo.Text = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string CALTARIX_Texto
        {
            get { return memoEdit_Texto.Text; }
            set { memoEdit_Texto.Text = value; }
        }

        #endregion

        #region _. Bloquear .___________________

        private bool myBloqueado = true;

        /// <summary>
        /// myBloqueado is set first so that the Ajustar_Botoes call at the end sees the new state.
        /// </summary>
        public void Bloquear(bool bBloquear)
        {
            myBloqueado = bBloquear;

            UtilNota_Fiscal_Propria.Travar(bBloquear, memoEdit_Texto);

            if (!bBloquear)
            {
                Carregar_Historicos();
            }

            caltarixFiltro_Historico_Fiscal.CALTARIX_ReadOnly = bBloquear;
            caltarixFiltro_Historico_Fiscal.TabStop = !bBloquear;

            Ajustar_Botoes();
        }

        #endregion

        #region _. CALTARIX_Tamanho_Maximo .___________________

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int CALTARIX_Tamanho_Maximo
        {
            // The limit is read and written through the memo's properties cast to
            // RepositoryItemTextEdit.
            get { return ((RepositoryItemTextEdit)memoEdit_Texto.Properties).MaxLength; }
            set { ((RepositoryItemTextEdit)memoEdit_Texto.Properties).MaxLength = value; }
        }

        #endregion

        #region _. Carregar .___________________

        /// <summary>
        /// Sets the text only; the lock state and the lookup selection are left as they were.
        /// </summary>
        public void Carregar(string sTexto)
        {
            memoEdit_Texto.Text = sTexto;
        }

        #endregion
    }
}

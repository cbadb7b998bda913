/*
 * Lets the user build a list of NCM codes and, on save, copy one fiscal exception map (chosen by
 * `ID`) once for each code. Codes reach the list by pressing Enter in the text box or by pasting
 * into the list, and can be copied back out of the list. `SimpleButton_Salvar_Click` opens one
 * connection and one transaction, then calls `_Duplicar` once per listed code. The caller must set
 * `ID` before saving.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALTARIX.Funcoes;

namespace BriveVan.Fiscal
{
    /// <summary>
    /// Formulario para duplicar exceções fiscais para multiplas NCMs
    /// </summary>
    public partial class frmMapa_Fiscal_Duplicar_NCM : DevExpress.XtraEditors.XtraForm
    {
        #region Controles
        /// <summary>
        /// Holds the NCM codes as strings; saving reads every item in this list.
        /// </summary>
        private DevExpress.XtraEditors.ListBoxControl listBoxControl_NCM;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        private DevExpress.XtraEditors.TextEdit textEdit_NCM;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        #endregion Controles

        #region Propriedades
        /// <summary>
        /// Obtém ou define o ID do registro a ser duplicado
        /// </summary>
        public string ID { get; set; } = string.Empty;
        #endregion Propriedades

        #region Construtor
        /// <summary>
        /// Construtor do form
        /// </summary>
        public frmMapa_Fiscal_Duplicar_NCM()
        {
            InitializeComponent();
        }
        #endregion Construtor

        #region Eventos
        /// <summary>
        /// Evento do form - carregar
        /// </summary>
        private void frmMapa_Fiscal_Duplicar_NCM_Load(object sender, EventArgs e)
        {
            // Handlers are attached on Load, so the keys and buttons respond only after the form
            // has loaded.
            this.textEdit_NCM.KeyDown += TextEdit_NCM_KeyDown;
            this.simpleButton_Fechar.Click += SimpleButton_Fechar_Click;
            this.simpleButton_Salvar.Click += SimpleButton_Salvar_Click;
            this.listBoxControl_NCM.KeyDown += ListBoxControl_NCM_KeyDown;
            this.listBoxControl_NCM.KeyPress += ListBoxControl_NCM_KeyPress;

            Inicializar_Componentes();
        }
        /// <summary>
        /// Swallows Enter so the list control does not act on it.
        /// </summary>
        private void ListBoxControl_NCM_KeyPress(object sender, KeyPressEventArgs e)
        {
            //// Impede que o caractere de quebra de linha seja inserido na lista
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                return;
            }
        }
        /// <summary>
        /// Ctrl+C copies the selected codes and Ctrl+V adds codes from the clipboard; all other
        /// keys pass through unchanged.
        /// </summary>
        private void ListBoxControl_NCM_KeyDown(object sender, KeyEventArgs e)
        {
            //// Copiar
            if ((e.Control && e.KeyCode == Keys.C))
            {
                var sb = new System.Text.StringBuilder();
                foreach (var item in listBoxControl_NCM.SelectedItems)
                {
                    // AppendLine puts each code on its own line, so a copied block can be pasted
                    // straight back in.
                    sb.AppendLine(item.ToString());
                }
                if (sb.Length > 0)
                {
                    Clipboard.SetText(sb.ToString());
                }

                return;
            }
            //// Colar
            else if ((e.Control && e.KeyCode == Keys.V))
            {
                string data = Clipboard.GetText();
                if (!string.IsNullOrEmpty(data))
                {
                    // Splitting on both '\r' and '\n' with RemoveEmptyEntries handles either
                    // line-ending style and drops blank lines; for example, "A\r\n\r\nB" gives two
                    // entries.
                    string[] lines = data.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var line in lines)
                    {
                        string sNCM = CALTARIX.Funcoes.Texto.Pegar_Numeros(line);
                        if (sNCM.Length == 8 && !listBoxControl_NCM.Items.Contains(sNCM))
                        {
                            listBoxControl_NCM.Items.Add(sNCM);
                        }
                    }
                }
                return;
            }
        }

        /// <summary>
        /// Evento do controle - TextEdit_NCM_KeyDown
        /// </summary>
        private void TextEdit_NCM_KeyDown(object sender, KeyEventArgs e)
        {
            // On Enter, a value is listed only when `Pegar_Numeros` returns exactly eight
            // characters; otherwise the text box keeps its text.
            if (e.KeyCode == Keys.Return)
            {
                if (CALTARIX.Funcoes.Texto.Pegar_Numeros(textEdit_NCM.Text).Length == 8)
                {
                    listBoxControl_NCM.Items.Add(CALTARIX.Funcoes.Texto.Pegar_Numeros(textEdit_NCM.Text));
                    textEdit_NCM.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Evento do controle - SimpleButton_Salvar_Click
        /// </summary>
        private void SimpleButton_Salvar_Click(object sender, EventArgs e)
        {
            // Answering No returns before any connection is opened.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma duplicação para os NCM's informados?") == DialogResult.No) return;

            var objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // All duplications share this one transaction, which is committed only after the last
            // code is processed.
            objConexao.Transacao_Begin();
            // Every item in the list is copied, whether or not it is selected. Pasted lines are
            // kept only when they have eight digits and are not already listed.
            foreach (string NCM in listBoxControl_NCM.Items)
            {
                _Duplicar(objConexao, NCM);
            }
            objConexao.Transacao_Commit(false);
            // Setting DialogResult on a modal form closes it and tells the caller that the save
            // went ahead.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Creates one copy of the map for `sNCM` on the shared connection, together with a copy of
        /// its fiscal exception.
        /// </summary>
        private void _Duplicar(CALTARIX.ConexaoSqlClient objConexao, string sNCM)
        {
            var objMapa_Completo = new Objetos.clsTipo_Movimento_Excecao_Fiscal(Util.Sessao.Sessao_Atual, objConexao);
            objMapa_Completo.ID = this.ID;
            // The source map is reloaded for every code, so each copy starts from the stored
            // record and not from an earlier copy.
            objMapa_Completo.Carregar();
            objMapa_Completo.NCM = sNCM;

            var objExcecao_Fiscal = objMapa_Completo.Excecao_Fiscal;
            objExcecao_Fiscal.Carregar();
            // The exception's ID is cleared and it gets the name "TEMP" before it is saved, then
            // it is attached to the map.
            objExcecao_Fiscal.ID = string.Empty;
            objExcecao_Fiscal.Nome = "TEMP";
            objExcecao_Fiscal.Salvar();

            objMapa_Completo.Excecao_Fiscal = objExcecao_Fiscal;
            // The map's ID is cleared before its Salvar call. The exception is then renamed from
            // the map's ID as read after that call, so this save-then-rename order must be kept.
            objMapa_Completo.ID = string.Empty;
            objMapa_Completo.Salvar();
            objMapa_Completo.Excecao_Fiscal.Nome = objMapa_Completo.ID.ToUpper();
            objMapa_Completo.Excecao_Fiscal.Salvar();
        }

        /// <summary>
        /// Evento do controle - SimpleButton_Fechar_Click
        /// </summary>
        private void SimpleButton_Fechar_Click(object sender, EventArgs e)
        {
            // Cancel lets the caller tell closing apart from saving.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion Eventos

        #region Funções

        /// <summary>
        /// Inicializar o componentes/controle
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The button icons are set here in code and not in the designer.
            simpleButton_Salvar.Image = CALTARIX.Resources.Icones_16.Salvar;
            simpleButton_Fechar.Image = CALTARIX.Resources.Icones_16.Fechar;
            simpleButton_Remover.Image = CALTARIX.Resources.Icones_16.Remover;
        }

        #endregion Funções
    }
}

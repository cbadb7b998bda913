/*
 * Edits one label of a repository, either creating it or updating an existing one, with a name and
 * description in Portuguese, English and Spanish plus an optional color. The constructor wires the
 * editors, and when given a row it fills them through Carregar_Etiqueta, which also records the
 * label's ID and system flag. Salvar runs the checks in order: the validation component, name
 * normalization, the required Portuguese name, per-name rules, the color choice, then a
 * name-uniqueness lookup per language. It then inserts or updates depending on whether an ID is
 * known, and closes with DialogResult.OK on success.
 */
using CALTARIX;
using CALTARIX.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using System;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Utilitario.Repositorio.Manutencao
{
    public partial class frmRepositorio_Etiqueta : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set once in the constructor and passed to every repository call, so inserts, updates and
        /// name lookups all target the same repository.
        /// </summary>
        private readonly string myRepositorio_ID = string.Empty;
        /// <summary>
        /// Empty means the form is creating a label, and Salvar takes the insert path; it is filled
        /// from the row or from the ID returned by a successful insert.
        /// </summary>
        private string myEtiqueta_ID = string.Empty;
        /// <summary>
        /// True only when the loaded row marks a system label; it locks the Portuguese name and is
        /// passed to the name-rule check.
        /// </summary>
        private bool myEtiqueta_Sistema = false;

        // --------------------------------------------------------------------------
        /// <summary>
        /// Construtor da classe para criação de uma nova Etiqueta.
        /// </summary>
        /// <param name="sRepositorio_ID">ID do repositório ao qual a etiqueta pertence.</param>
        public frmRepositorio_Etiqueta(string sRepositorio_ID)
            : this(sRepositorio_ID, null) { }

        // --------------------------------------------------------------------------
        /// <summary>
        /// Construtor da classe para atualização de uma Etiqueta existente.
        /// </summary>
        /// <param name="sRepositorio_ID">ID do repositório ao qual a etiqueta pertence.</param>
        /// <param name="drEtiqueta">DataRow com os dados da etiqueta a ser atualizada.</param>
        public frmRepositorio_Etiqueta(string sRepositorio_ID, DataRow drEtiqueta)
        {
            // Must run first, because every later step uses the controls it creates.
            InitializeComponent();
            // --
            myRepositorio_ID = sRepositorio_ID;
            // --
            Inicializar_Componentes();
            // --
            checkEdit_Cor.CheckedChanged += (s, e) =>
            {
                // Attached after Inicializar_Componentes disables the picker, so when
                // Carregar_Etiqueta later checks the box, this handler enables the picker for
                // stored colors.
                colorPickEdit_Cor.Enabled = checkEdit_Cor.Checked;
            };
            // --
            textEdit_Nome.Leave += (s, e) =>
            {
                // Normalizes the name as the user leaves the field; Salvar normalizes again, so
                // the saved value does not depend on a Leave having fired.
                textEdit_Nome.Text = CALTARIX.IO.Repositorio.Normalizar_Nome_Etiqueta(textEdit_Nome.Text);
            };
            // --
            textEdit_Nome_Ingles.Leave += (s, e) =>
            {
                textEdit_Nome_Ingles.Text = CALTARIX.IO.Repositorio.Normalizar_Nome_Etiqueta(textEdit_Nome_Ingles.Text);
            };
            // --
            textEdit_Nome_Espanhol.Leave += (s, e) =>
            {
                textEdit_Nome_Espanhol.Text = CALTARIX.IO.Repositorio.Normalizar_Nome_Etiqueta(textEdit_Nome_Espanhol.Text);
            };
            // --
            if (drEtiqueta != null)
                Carregar_Etiqueta(drEtiqueta);
        }

        // --------------------------------------------------------------------------
        private void Inicializar_Componentes()
        {
            // Passes Salvar as the action for the form's save configuration, so saving always goes
            // through the checks below.
            Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, Componentes.Extensoes.ExtXtraForm.eTP_Conf.Salvar, Salvar, false);
            // Hidden by default and shown only when a loaded row is a system label.
            labelControl_Sistema.Visible = false;
            // Starts disabled; only checking the color box enables it.
            colorPickEdit_Cor.Enabled = false;
            // --
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Nome, "");
            // --
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        // --------------------------------------------------------------------------
        private void Carregar_Etiqueta(DataRow drEtiqueta)
        {
            myEtiqueta_ID = drEtiqueta["etiq_id"].ToString();
            // etiq_sistema must hold a value convertible to bool, because DBNull here makes
            // Convert.ToBoolean throw.
            myEtiqueta_Sistema = Convert.ToBoolean(drEtiqueta["etiq_sistema"]);
            // --
            textEdit_Nome.Text = drEtiqueta["etiq_nome"].ToString();
            textEdit_Nome_Ingles.Text = drEtiqueta["etiq_nome_en"].ToString();
            textEdit_Nome_Espanhol.Text = drEtiqueta["etiq_nome_es"].ToString();
            memoEdit_Descricao.Text = drEtiqueta["etiq_descricao"].ToString();
            memoEdit_Descricao_Ingles.Text = drEtiqueta["etiq_descricao_en"].ToString();
            memoEdit_Descricao_Espanhol.Text = drEtiqueta["etiq_descricao_es"].ToString();
            // --
            if (drEtiqueta["etiq_cor_argb"] != DBNull.Value)
            {
                checkEdit_Cor.Checked = true;
                // The column stores the color as a signed ARGB integer; for example, -16777216 is
                // 0xFF000000, opaque black, the same value ToArgb yields in Salvar.
                colorPickEdit_Cor.Color = System.Drawing.Color.FromArgb(Convert.ToInt32(drEtiqueta["etiq_cor_argb"]));
            }
            // --
            this.Text = "Etiqueta - #" + textEdit_Nome.Text;
            // --
            if (myEtiqueta_Sistema)
            {
                // For system labels only the Portuguese name is locked; translations, description
                // and color remain editable.
                textEdit_Nome.Properties.ReadOnly = true;
                labelControl_Sistema.Visible = true;
            }
        }

        // --------------------------------------------------------------------------
        private void Salvar()
        {
            // Runs the validation registered on textEdit_Nome and stops without saving if it
            // fails.
            if (!caltarixValidacao.CALTARIX_Executar_Validacao())
                return;
            // --
            string sNome = CALTARIX.IO.Repositorio.Normalizar_Nome_Etiqueta(textEdit_Nome.Text);
            string sNome_Ingles = CALTARIX.IO.Repositorio.Normalizar_Nome_Etiqueta(textEdit_Nome_Ingles.Text);
            string sNome_Espanhol = CALTARIX.IO.Repositorio.Normalizar_Nome_Etiqueta(textEdit_Nome_Espanhol.Text);
            // --
            if (String.IsNullOrWhiteSpace(sNome))
            {
                // Only the Portuguese name is required; empty English or Spanish names pass both
                // Validar_Nome and Validar_Nome_Disponivel.
                Util.Mensagem.Exibir_Aviso("Informe o nome da etiqueta em português.", this);
                textEdit_Nome.Focus();
                return;
            }
            // --
            if (!Validar_Nome(sNome, textEdit_Nome)) return;
            // The names are checked in language order, and the first failure shows its warning,
            // focuses that field and stops.
            if (!Validar_Nome(sNome_Ingles, textEdit_Nome_Ingles)) return;
            if (!Validar_Nome(sNome_Espanhol, textEdit_Nome_Espanhol)) return;
            // --
            int iCor_ARGB = int.MinValue;
            // --
            if (checkEdit_Cor.Checked)
            {
                // When the box is unchecked, iCor_ARGB keeps int.MinValue and that value is what
                // gets passed on; when it is checked but the picker still holds its initial
                // Color.Empty, saving is refused.
                if (colorPickEdit_Cor.Color.IsEmpty)
                {
                    Util.Mensagem.Exibir_Aviso("Escolha a cor da etiqueta ou desmarque a opção de definir cor.", this);
                    colorPickEdit_Cor.Focus();
                    return;
                }
                // --
                iCor_ARGB = colorPickEdit_Cor.Color.ToArgb();
            }
            // --
            if (!Validar_Nome_Disponivel(sNome, "português")) return;
            // These database lookups come after all local checks, so a form that fails a simple
            // rule never queries for duplicates.
            if (!Validar_Nome_Disponivel(sNome_Ingles, "inglês")) return;
            if (!Validar_Nome_Disponivel(sNome_Espanhol, "espanhol")) return;
            // --
            Util.Trabalho.Iniciar(true);
            // --
            try
            {
                Exception exErro;
                // --
                if (String.IsNullOrWhiteSpace(myEtiqueta_ID))
                {
                    // Receives the new ID, which is copied to myEtiqueta_ID only when the insert
                    // returns no error; after a failed insert the ID stays empty, so a retry
                    // inserts again.
                    string sEtiqueta_ID_Novo = null;
                    // --
                    exErro = CALTARIX.IO.Repositorio.Inserir_Etiqueta(
                        myRepositorio_ID,
                        sNome,
                        sNome_Ingles,
                        sNome_Espanhol,
                        memoEdit_Descricao.Text.Trim(),
                        memoEdit_Descricao_Ingles.Text.Trim(),
                        memoEdit_Descricao_Espanhol.Text.Trim(),
                        iCor_ARGB,
                        out sEtiqueta_ID_Novo
                    );
                    // --
                    if (exErro == null)
                        myEtiqueta_ID = sEtiqueta_ID_Novo;
                }
                else
                {
                    exErro = CALTARIX.IO.Repositorio.Atualizar_Etiqueta(
                        myRepositorio_ID,
                        myEtiqueta_ID,
                        sNome,
                        sNome_Ingles,
                        sNome_Espanhol,
                        memoEdit_Descricao.Text.Trim(),
                        memoEdit_Descricao_Ingles.Text.Trim(),
                        memoEdit_Descricao_Espanhol.Text.Trim(),
                        iCor_ARGB
                    );
                }
                // --
                Util.Trabalho.Descansar();
                // --
                if (exErro != null)
                {
                    // The busy state was already ended above, so the error is shown with the form
                    // usable and left open for correction.
                    Util.Erros.Processar_Erro(exErro, null);
                    return;
                }
                // --
                DialogResult = DialogResult.OK;
                // DialogResult is set before Close so the caller sees OK only after a successful
                // save.
                this.Close();
            }
            catch (Exception ex)
            {
                // Handles exceptions thrown by the calls rather than returned, and ends the busy
                // state here because the line above was skipped.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
            }
        }

        // --------------------------------------------------------------------------
        private bool Validar_Nome(string sNome, TextEdit textEdit_Campo)
        {
            // Empty optional names carry no rules to check.
            if (String.IsNullOrWhiteSpace(sNome))
                return true;
            // --
            string sAviso = CALTARIX.IO.Repositorio.Validar_Nome_Etiqueta(
                sNome,
                myEtiqueta_Sistema
            );
            // --
            if (String.IsNullOrWhiteSpace(sAviso))
                return true;
            // --
            Util.Mensagem.Exibir_Aviso(sAviso, this);
            textEdit_Campo.Focus();
            return false;
        }

        // --------------------------------------------------------------------------
        private bool Validar_Nome_Disponivel(string sNome, string sIdioma)
        {
            if (String.IsNullOrWhiteSpace(sNome))
                return true;
            // --
            string sEtiqueta_ID_Existente;
            string sTexto;
            // Finds any label in the same repository with this name; sTexto is used as that
            // label's display name in the warning.
            Exception exErro = CALTARIX.IO.Repositorio.Pegar_Etiqueta_Por_Nome(
                myRepositorio_ID,
                sNome,
                out sEtiqueta_ID_Existente,
                out sTexto
            );
            // --
            if (exErro != null)
            {
                // A lookup error counts as unavailable, so Salvar stops instead of saving a name
                // it could not check.
                Util.Erros.Processar_Erro(exErro, null);
                // A name held by this same label is accepted, and the ID comparison ignores case:
                // editing label "7" named "Urgente" passes when the lookup returns "7", but if it
                // returns "9" the warning names that label's text.
                return false;
            }
            // --
            if (String.IsNullOrWhiteSpace(sEtiqueta_ID_Existente))
                return true;
            // --
            if (String.Equals(sEtiqueta_ID_Existente, myEtiqueta_ID, StringComparison.OrdinalIgnoreCase))
                return true;
            // --
            Util.Mensagem.Exibir_Aviso(
                "O nome em " + sIdioma + " \"" + sNome + "\" já está em uso pela etiqueta \"#" + sTexto + "\".",
                this
            );
            // --
            return false;
        }
    }
}

/*
 * Edits one budget-position record. The constructor builds the controls, loads the user-group list
 * and wires the rules between check boxes. A caller may set ID and call Carregar to fill the
 * fields from Posicoes_Orcamento.Carregar. The Salvar action validates, copies every field into a
 * new Posicao and passes it to Posicoes_Orcamento.Salvar. ID is the state both paths share:
 * Carregar reads it, and a successful save writes it back before the form closes with OK. Errors,
 * thrown or returned, go to Erros.Processar_Erro and leave the form open.
 */
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Vendas.Posicoes_Orcamento;
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan.Cadastros.Vendas.Manutencao_Posicoes_Orcamento.Posicao_Orcamento
{
    public partial class frmPosicao_Orcamento : DevExpress.XtraEditors.XtraForm
    {
        #region Variaveis
        /// <summary>
        /// Caption of the extra "all users" entry that the group loader adds to the combo.
        /// </summary>
        private const string cntGrupo_Todos = "<TODOS OS USUÁRIOS>";

        /// <summary>
        /// Empty until the caller sets it or a save succeeds. It travels inside the Posicao sent to
        /// Posicoes_Orcamento.Salvar.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        #endregion

        #region Metodos
        public frmPosicao_Orcamento()
        {
            InitializeComponent();
            // Must follow InitializeComponent because it configures the designer's controls.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(Componentes.Extensoes.ExtXtraForm.eTP_Conf.Salvar, Salvar, false);

            textEdit_Nome.Properties.MaxLength = 40;

            // The connection is used only to fill the group combo. The finally block closes it
            // even if loading throws.
            ConexaoSqlClient conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                comboBoxEdit_Grupo.CALTARIX_Carregar_Grupos_Usuarios(conexao, true, cntGrupo_Todos);
            }
            finally
            {
                conexao.Fechar();
            }

            // New records start white. Carregar replaces this with Color.Empty when no colour is
            // stored, and Salvar turns Empty back into a null Cor_Argb.
            colorPickEdit_Cor.Color = System.Drawing.Color.White;

            checkEdit_Parcial.CheckedChanged += (s, e) =>
            {
                //Uma posição é parcial ou fechada — nunca as duas ao mesmo tempo.
                if (checkEdit_Parcial.Checked) checkEdit_Fechado.Checked = false;
            };
            // The mirror handler does not loop: the box it unchecks sees Checked false and does
            // nothing.
            checkEdit_Fechado.CheckedChanged += (s, e) =>
            {
                if (checkEdit_Fechado.Checked) checkEdit_Parcial.Checked = false;
            };

            //O campo "Dias até a próxima ação" só faz sentido com o checkbox "exige próxima ação" marcado.
            checkEdit_Exige_Proxima_Acao.CheckedChanged += (s, e) => Ajustar_Proxima_Acao();
            // Run once here so the spin editor starts disabled and at 0, matching the unchecked
            // box.
            Ajustar_Proxima_Acao();

            // Registers Nome with the validator whose result Salvar checks before saving.
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Nome);
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        private void Ajustar_Proxima_Acao()
        {
            spinEdit_Proxima_Acao_Dias.Enabled = checkEdit_Exige_Proxima_Acao.Checked;
            // An unchecked box therefore always saves Proxima_Acao_Dias as 0. For example, checked
            // with 5 and then unchecked, it saves 0.
            if (!checkEdit_Exige_Proxima_Acao.Checked) spinEdit_Proxima_Acao_Dias.Value = 0M;
        }

        /// <summary>
        /// Returns false after reporting a load error, or true once every field is filled.
        /// </summary>
        public bool Carregar()
        {
            Exception erro = null;
            Posicoes_Orcamento.Posicao posicao = null;
            try
            {
                // An exception is treated like a returned error, so posicao is read only when erro
                // is null.
                erro = Posicoes_Orcamento.Carregar(ID, out posicao, null);
            }
            #region Catch
            catch (Exception ex)
            {
                erro = ex;
            }
            #endregion

            if (erro != null)
            {
                Erros.Processar_Erro(erro, null);
                return false;
            }

            textEdit_Codigo.Text = posicao.Codigo;
            textEdit_Nome.Text = posicao.Nome;
            colorPickEdit_Cor.Color = posicao.Cor_Argb.HasValue ? System.Drawing.Color.FromArgb(posicao.Cor_Argb.Value) : System.Drawing.Color.Empty;

            checkEdit_Aberto.Checked = posicao.Aberto;
            // If a stored record has both Parcial and Fechado true, the handlers leave only
            // Fechado checked, because it is assigned second.
            checkEdit_Parcial.Checked = posicao.Parcial;
            checkEdit_Fechado.Checked = posicao.Fechado;
            checkEdit_Revisado.Checked = posicao.Revisado;
            checkEdit_Final_Bloqueada.Checked = posicao.Final_Bloqueada;
            checkEdit_Bloquear_Uso_Manual.Checked = posicao.Bloquear_Uso_Manual;
            checkEdit_Inativa.Checked = posicao.Inativa;

            checkEdit_Exige_Proxima_Acao.Checked = posicao.Exige_Proxima_Acao;
            spinEdit_Proxima_Acao_Dias.Value = posicao.Proxima_Acao_Dias;
            checkEdit_Exige_Observacao.Checked = posicao.Exige_Observacao;
            checkEdit_Exige_Email.Checked = posicao.Exige_Email;
            checkEdit_Exige_Telefone.Checked = posicao.Exige_Telefone;
            checkEdit_Exige_Concorrente.Checked = posicao.Exige_Concorrente;
            checkEdit_Exige_Motivo_Perda.Checked = posicao.Exige_Motivo_Perda;
            checkEdit_Exige_Autorizacao.Checked = posicao.Exige_Autorizacao;
            // Needed because setting Checked to its current value raises no event. Example:
            // Exige_Proxima_Acao stays false while 7 days were loaded, and this call disables the
            // editor and resets it to 0.
            Ajustar_Proxima_Acao();

            comboBoxEdit_Grupo.CALTARIX_Posicionar_Item(posicao.Grupo_ID);

            caltarixValidacao.CALTARIX_Executar_Validacao(false);

            return true;
        }

        private void Salvar()
        {
            if (!caltarixValidacao.CALTARIX_Executar_Validacao())
                return;

            // A blank key or "-1" is saved as an empty Grupo_ID.
            string grupoChave = CALTARIX.Dicionario.Pegar_Chave(comboBoxEdit_Grupo.SelectedItem);

            Posicoes_Orcamento.Posicao posicao = new Posicoes_Orcamento.Posicao
            {
                ID = ID,
                Nome = textEdit_Nome.Text,
                Cor_Argb = colorPickEdit_Cor.Color.IsEmpty ? (int?)null : colorPickEdit_Cor.Color.ToArgb(),
                Aberto = checkEdit_Aberto.Checked,
                Parcial = checkEdit_Parcial.Checked,
                Fechado = checkEdit_Fechado.Checked,
                Revisado = checkEdit_Revisado.Checked,
                Final_Bloqueada = checkEdit_Final_Bloqueada.Checked,
                Bloquear_Uso_Manual = checkEdit_Bloquear_Uso_Manual.Checked,
                Inativa = checkEdit_Inativa.Checked,
                Exige_Proxima_Acao = checkEdit_Exige_Proxima_Acao.Checked,
                Proxima_Acao_Dias = Convert.ToInt32(spinEdit_Proxima_Acao_Dias.Value),
                Exige_Observacao = checkEdit_Exige_Observacao.Checked,
                Exige_Email = checkEdit_Exige_Email.Checked,
                Exige_Telefone = checkEdit_Exige_Telefone.Checked,
                Exige_Concorrente = checkEdit_Exige_Concorrente.Checked,
                Exige_Motivo_Perda = checkEdit_Exige_Motivo_Perda.Checked,
                Exige_Autorizacao = checkEdit_Exige_Autorizacao.Checked,
                Grupo_ID = string.IsNullOrWhiteSpace(grupoChave) || grupoChave == "-1" ? string.Empty : grupoChave
            };

            Exception erro = null;
            // The busy state is always ended in the finally block, whether the save throws or not.
            this.CALTARIX_Trabalho_Iniciar();
            try
            {
                erro = Posicoes_Orcamento.Salvar(posicao, null);
            }
            #region Catch
            catch (Exception ex)
            {
                erro = ex;
            }
            #endregion
            finally
            {
                this.CALTARIX_Trabalho_Descansar();
            }

            if (erro != null)
            {
                Erros.Processar_Erro(erro, null);
                return;
            }

            // Copies posicao.ID back so the caller can read the stored ID after the form closes.
            ID = posicao.ID;
            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }
        #endregion
    }
}

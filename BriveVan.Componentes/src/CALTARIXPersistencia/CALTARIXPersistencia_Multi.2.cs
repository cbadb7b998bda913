/*
 * A multi-item lookup control. The embedded single-item control resolves one record, and Enter in
 * its description box appends "code - description" to a combo box. A dictionary maps that display
 * text to the record's primary key. Searches raised by the single control are passed on through
 * CALTARIX_Procurar: one returned record goes back into the single control for confirmation, while
 * several are appended directly. The stored keys can be read as a comma-separated list for an SQL
 * IN clause, and the control's height is pinned to the combo's bottom edge whenever it resizes.
 */
using BriveVan.Componentes;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXPersistencia
{
    public partial class CALTARIXPersistencia_Multi : UserControl
    {
        #region Public properties   
        
        /// <summary>
        /// Hands out the live dictionary, keyed by display text with the primary key as value, so
        /// changes made through it act on the control until CALTARIX_Limpar swaps in a new
        /// instance.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("Retorna um dicionário contendo os pares Chave x Valor inseridos atualmente no componente")]
        [System.ComponentModel.Category("CALTARIX")]
        public Dictionary<string, string> CALTARIX_Items
        {
            get
            {
                return myDicionario;
            }
        }

        /// <summary>
        /// Despite the name, this copies the dictionary's values, which are the primary keys rather
        /// than the display texts, into a new list on every read.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("Retorna uma lista contendo as chaves inseridas atualmente no componente")]
        [System.ComponentModel.Category("CALTARIX")]
        public List<string> CALTARIX_Chaves
        {
            get
            {
                return myDicionario.Values.ToList();
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Retorna a quantidade de itens inseridos no componente")]
        [System.ComponentModel.Category("CALTARIX")]
        public int CALTARIX_Count
        {
            get
            {
                return myDicionario.Count;
            }
        }

        /// <summary>
        /// Example: keys "10" and "A'B" give '10','A''B', with each inner quote doubled.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Retorna as chaves contidas no componente no formato otimizado para uso com SQL IN, assumindo valores string (inserindo aspa simples)")]
        [System.ComponentModel.Category("CALTARIX")]
        public string CALTARIX_Chaves_SQL_IN_Com_Aspa
        {
            get
            {
                return _Pegar_Chaves_SQL_IN(true);
            }
        }

        /// <summary>
        /// Same keys as above give 10,A'B, unquoted and unescaped.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Retorna as chaves contidas no componente no formato otimizado para uso com SQL IN, assumindo valores numéricos (sem inserir aspa simples)")]
        [System.ComponentModel.Category("CALTARIX")]
        public string CALTARIX_Chaves_SQL_IN_Sem_Aspa
        {
            get
            {
                return _Pegar_Chaves_SQL_IN(false);
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Define o MaxLength do textEdit de código")]
        [System.ComponentModel.Category("CALTARIX")]
        public int CALTARIX_Codigo_MaxLength
        {
            // Negative values are ignored and the current length is kept.
            set
            {
                if (value >= 0) caltarixPesistencia_Simples_Persistencia.CALTARIX_Codigo_MaxLength = value;
            }
            get { return caltarixPesistencia_Simples_Persistencia.CALTARIX_Codigo_MaxLength; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Define o Width do textEdit com base numa quantidade de caracteres")]
        [System.ComponentModel.Category("CALTARIX")]
        public int CALTARIX_Codigo_Size
        {
            set
            {
                caltarixPesistencia_Simples_Persistencia.CALTARIX_Codigo_Size = value;
            }
            get { return caltarixPesistencia_Simples_Persistencia.CALTARIX_Codigo_Size; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Indica se deve haver auto completar com zeros à esquerda no campo de código")]
        [System.ComponentModel.Category("CALTARIX")]
        public bool CALTARIX_Completar_Zeros
        {
            set
            {
                caltarixPesistencia_Simples_Persistencia.CALTARIX_Completar_Zeros = value;
            }
            get { return caltarixPesistencia_Simples_Persistencia.CALTARIX_Completar_Zeros; }
        }
        #endregion

        #region Public events
        public event EventHandler<CALTARIXPesistencia_Multi_ProcurarEventArgs> CALTARIX_Procurar;
        #endregion

        #region Private properties
        /// <summary>
        /// Keys must be unique, so two records with the same code and description cannot both be
        /// added.
        /// </summary>
        private Dictionary<string, string> myDicionario = new Dictionary<string, string>();
        #endregion

        #region Constructors
        public CALTARIXPersistencia_Multi()
        {
            InitializeComponent();

            Inicializar_Componentes();

            // Every resize re-pins the height, so the designer height of 74 is overridden.
            Resize += (s, _e) => { _Resize(); };

            // Once a record loads, focus moves to the description box, whose Enter handler adds
            // the record to the list.
            caltarixPesistencia_Simples_Persistencia.CALTARIX_Carregou += (s, _e) => { caltarixPesistencia_Simples_Persistencia.CALTARIX_Controle_TextEdit_Descricao.Focus(); };
            caltarixPesistencia_Simples_Persistencia.CALTARIX_Procurar += CaltarixPesistencia_Simples_Persistencia_CALTARIX_Procurar;
            caltarixPesistencia_Simples_Persistencia.CALTARIX_Controle_TextEdit_Descricao.KeyDown += Controle_TextEdit_Descricao_KeyDown;
            simpleButton_Remover.Click += simpleButton_Remover_Click;
        }
        #endregion

        #region Manipulação do componente
        /// <summary>
        /// The origin is converted between the two enums by numeric value, so both enums must keep
        /// matching members. The typed code is forwarded only when the search came from Enter.
        /// </summary>
        private void CaltarixPesistencia_Simples_Persistencia_CALTARIX_Procurar(object sender, CALTARIXPesistencia_Single_ProcurarEventArgs e)
        {
            CALTARIXPesistencia_Multi_ProcurarEventArgs caltarixProcuraMulti_Args = new CALTARIXPesistencia_Multi_ProcurarEventArgs();
            caltarixProcuraMulti_Args.Origem_Solicitacao = (CALTARIXPesistencia_Multi_ProcurarEventArgs.eOrigem_Solicitacao)e.Origem_Solicitacao;

            if (e.Origem_Solicitacao == CALTARIXPesistencia_Single_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER)
                caltarixProcuraMulti_Args.Codigo_Digitado = e.Codigo;
            else
                caltarixProcuraMulti_Args.Codigo_Digitado = string.Empty;

            CALTARIX_Procurar?.Invoke(sender, caltarixProcuraMulti_Args);

            //Adiciona valor na lista - Se 1, joga pro componente single a Chave/Codigo/Descrição e deixa pro usuário confirmar
            //                        - Se mais, adiciona na lista linha a linha
            if (caltarixProcuraMulti_Args.Chaves.Count == 1)
            {
                // With exactly one result, its values are written back into the single control's
                // event args so the user confirms it with Enter. With zero results the loop below
                // adds nothing.
                e.Chave_Primaria = caltarixProcuraMulti_Args.Chaves[0].Chave_Primaria;
                e.Codigo = caltarixProcuraMulti_Args.Chaves[0].Codigo;
                e.Descricao = caltarixProcuraMulti_Args.Chaves[0].Descricao;
            }
            else
            {
                foreach (CALTARIXPesistencia_Multi_Chaves chave in caltarixProcuraMulti_Args.Chaves)
                {
                    // Entries whose display text is already listed are silently skipped by the
                    // catch in CALTARIX_Adicionar_Valor.
                    CALTARIX_Adicionar_Valor(chave.Chave_Primaria, chave.Codigo, chave.Descricao);
                }
            }
        }

        private void simpleButton_Remover_Click(object sender, EventArgs e)
        {
            if (comboBoxEdit_Combo.SelectedItem == null) return;
            // The text is captured before removal because it is the dictionary key, and
            // SelectedItem no longer refers to it once the item is gone.
            string sSelecionadoAntes = comboBoxEdit_Combo.SelectedItem.ToString();
            comboBoxEdit_Combo.Properties.Items.BeginUpdate();
            try
            {
                comboBoxEdit_Combo.Properties.Items.Remove(comboBoxEdit_Combo.SelectedItem);
                myDicionario.Remove(sSelecionadoAntes);
            }
            catch
            { }
            finally { comboBoxEdit_Combo.Properties.Items.EndUpdate(); }

            // Selects the last remaining item. An empty list gives -1, which clears the selection.
            comboBoxEdit_Combo.SelectedIndex = comboBoxEdit_Combo.Properties.Items.Count - 1;
        }
        private void Controle_TextEdit_Descricao_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is ignored until the single control reports a loaded record.
            if (caltarixPesistencia_Simples_Persistencia.CALTARIX_Carregado)
            {
                if (e.KeyCode == Keys.Return)
                {
                    CALTARIX_Adicionar_Valor
                    (
                         caltarixPesistencia_Simples_Persistencia.CALTARIX_Chave_Primaria,
                         caltarixPesistencia_Simples_Persistencia.CALTARIX_Codigo,
                         caltarixPesistencia_Simples_Persistencia.CALTARIX_Descricao
                    );
                    // Clearing the single control and returning focus to its code box prepares it
                    // for the next entry.
                    caltarixPesistencia_Simples_Persistencia.CALTARIX_Limpar();
                    caltarixPesistencia_Simples_Persistencia.CALTARIX_Controle_TextEdit_Codigo.Focus();
                }
            }
        }
        #endregion

        #region Funções de inicializar, redimensionar
        private void _Resize()
        {
            // With the designer values this is 23 + 20 = 43.
            Height = comboBoxEdit_Combo.Top + comboBoxEdit_Combo.Height;
        }
        private void Inicializar_Componentes()
        {
            _Resize();
            caltarixPesistencia_Simples_Persistencia.CALTARIX_Auto_Tab = false; //Corrige um bug
            comboBoxEdit_Combo.Properties.TextEditStyle = TextEditStyles.HideTextEditor; //Corrige um BUG de escrever no componente.. 
            // Switches the drop-down to a monospaced font at the same size it already had.
            comboBoxEdit_Combo.Properties.AppearanceDropDown.Font = new System.Drawing.Font("COURIER NEW", comboBoxEdit_Combo.Properties.AppearanceDropDown.Font.Size);
        }
        #endregion

        #region Manipulação dos itens do component
        public void CALTARIX_Adicionar_Valor(string sChave_Primaria, string sCodigo, string sDescricao)
        {
            // A null argument throws here, before the try block, so the exception reaches the
            // caller.
            sChave_Primaria = sChave_Primaria.Trim();
            sCodigo = sCodigo.Trim();
            sDescricao = sDescricao.Trim();

            // Example: code "001" and description "Caixa" give "001 - Caixa".
            string sAux = $"{sCodigo} - {sDescricao}";
            try
            {
                // The dictionary is updated first. A duplicate key throws before the combo is
                // touched, so the dictionary and the combo stay in step.
                myDicionario.Add(sAux, sChave_Primaria);

                comboBoxEdit_Combo.Properties.Items.BeginUpdate();
                comboBoxEdit_Combo.Properties.Items.Add(sAux);
                comboBoxEdit_Combo.Properties.Items.EndUpdate();
                // The newly added item becomes the selection.
                comboBoxEdit_Combo.SelectedIndex = comboBoxEdit_Combo.Properties.Items.Count - 1;
            }
            catch
            {
            }
        }

        public void CALTARIX_Limpar()
        {
            comboBoxEdit_Combo.Properties.Items.BeginUpdate();
            comboBoxEdit_Combo.Properties.Items.Clear();
            comboBoxEdit_Combo.Properties.Items.EndUpdate();
            comboBoxEdit_Combo.SelectedIndex = -1;
            // Clears the single control as well, so no half-entered record remains.
            caltarixPesistencia_Simples_Persistencia.CALTARIX_Limpar();

            // A new instance rather than Clear, so a dictionary already handed out by
            // CALTARIX_Items is left as it was.
            myDicionario = new Dictionary<string, string>();
        }
        #endregion

        #region Auxiliares
        /// <summary>
        /// CALTARIX_Chaves builds a new list on each access, so the loop rebuilds it several times
        /// per key. The output order follows the dictionary's enumeration.
        /// </summary>
        private string _Pegar_Chaves_SQL_IN(bool bInserir_Aspa_Simples)
        {
            // With no keys this returns an empty string rather than "()" or "''", so callers must
            // handle that case before building an IN clause.
            if (CALTARIX_Chaves.Count == 0) return string.Empty;

            string sRetorno = string.Empty;

            for (int i = 0; i < CALTARIX_Chaves.Count; i++)
            {
                if (bInserir_Aspa_Simples)
                    sRetorno += "'" + CALTARIX_Chaves[i].ToString().Replace("'", "''") + "'";
                else
                    sRetorno += CALTARIX_Chaves[i].ToString();

                // A comma follows every key except the last. Example: three keys give k1,k2,k3.
                if (i < CALTARIX_Chaves.Count - 1)
                    sRetorno += ",";
            }

            return sRetorno;
        }
        #endregion
    }
}

/*
 * Lets the user collect several records into a drop-down list and read them back as primary keys,
 * with each record picked through an embedded single-record lookup control. A lookup starts either
 * from the inner control's search request, which is forwarded to CALTARIX_Procurar, or from
 * pressing Enter in the inner control's description field once a record is loaded. Each accepted
 * record becomes a "code - description" display string, which is both the combo item and the key
 * of myDicionario; the dictionary's value is the primary key. The remove button and the SQL IN
 * properties read that shared dictionary, and the control's height is pinned to the bottom of the
 * combo on every resize.
 */
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXPersistencia
{
    public partial class CALTARIXPersistencia_Multi : UserControl
    {
        #region CALTARIX_Items
        /// <summary>
        /// Retorna um dicionário contendo os pares Chave x Valor inseridos atualmente no componente
        /// </summary>
        [Browsable(false)]
        [Description("Retorna um dicionário contendo os pares Chave x Valor inseridos atualmente no componente")]
        [Category("CALTARIX")]
        public Dictionary<String, String> CALTARIX_Items
        {
            // The live dictionary is returned, keyed by display text with the primary key as
            // value; changes a caller makes to it are not mirrored in the combo.
            get { return myDicionario; }
        }
        #endregion

        #region CALTARIX_Chaves
        /// <summary>
        /// Retorna uma lista contendo as chaves inseridas atualmente no componente
        /// </summary>
        [Browsable(false)]
        [Description("Retorna uma lista contendo as chaves inseridas atualmente no componente")]
        [Category("CALTARIX")]
        public List<String> CALTARIX_Chaves
        {
            // Returns the dictionary values, which are the primary keys, as a new list on every
            // read, in the dictionary's enumeration order.
            get { return Enumerable.ToList(myDicionario.Values); }
        }
        #endregion

        #region CALTARIX_Count
        /// <summary>
        /// Retorna a quantidade de itens inseridos no componente
        /// </summary>
        [Browsable(true)]
        [Description("Retorna a quantidade de itens inseridos no componente")]
        [Category("CALTARIX")]
        public int CALTARIX_Count
        {
            get { return myDicionario.Count; }
        }
        #endregion

        #region CALTARIX_Chaves_SQL_IN
        /// <summary>
        /// Retorna as chaves contidas no componente no formato otimizado para uso com SQL IN, assumindo valores string (inserindo aspa simples)
        /// </summary>
        [Browsable(true)]
        [Description("Retorna as chaves contidas no componente no formato otimizado para uso com SQL IN, assumindo valores string (inserindo aspa simples)")]
        [Category("CALTARIX")]
        public String CALTARIX_Chaves_SQL_IN_Com_Aspa
        {
            get { return _Pegar_Chaves_SQL_IN(true); }
        }

        /// <summary>
        /// Retorna as chaves contidas no componente no formato otimizado para uso com SQL IN, assumindo valores numéricos (sem inserir aspa simples)
        /// </summary>
        [Browsable(true)]
        [Description("Retorna as chaves contidas no componente no formato otimizado para uso com SQL IN, assumindo valores numéricos (sem inserir aspa simples)")]
        [Category("CALTARIX")]
        public String CALTARIX_Chaves_SQL_IN_Sem_Aspa
        {
            get { return _Pegar_Chaves_SQL_IN(false); }
        }
        #endregion

        #region CALTARIX_Codigo_MaxLength
        /// <summary>
        /// Define o MaxLength do textEdit de código
        /// </summary>
        [Browsable(true)]
        [Description("Define o MaxLength do textEdit de código")]
        [Category("CALTARIX")]
        public Int32 CALTARIX_Codigo_MaxLength
        {
            get
            {
                return caltarixPesistencia_Simples_Persistencia.CALTARIX_Codigo_MaxLength;
            }
            set
            {
                // Negative values are ignored and the previous length is kept, while
                // CALTARIX_Codigo_Size below passes any value through unchecked.
                if (value >= 0)
                {
                    caltarixPesistencia_Simples_Persistencia.CALTARIX_Codigo_MaxLength = value;
                }
            }
        }
        #endregion

        #region CALTARIX_Codigo_Size
        /// <summary>
        /// Define o Width do textEdit com base numa quantidade de caracteres
        /// </summary>
        [Browsable(true)]
        [Description("Define o Width do textEdit com base numa quantidade de caracteres")]
        [Category("CALTARIX")]
        public Int32 CALTARIX_Codigo_Size
        {
            get
            {
                return caltarixPesistencia_Simples_Persistencia.CALTARIX_Codigo_Size;
            }
            set
            {
                caltarixPesistencia_Simples_Persistencia.CALTARIX_Codigo_Size = value;
            }
        }
        #endregion

        #region CALTARIX_Completar_Zeros
        /// <summary>
        /// Indica se deve haver auto completar com zeros à esquerda no campo de código
        /// </summary>
        [Browsable(true)]
        [Description("Indica se deve haver auto completar com zeros à esquerda no campo de código")]
        [Category("CALTARIX")]
        public Boolean CALTARIX_Completar_Zeros
        {
            get { return caltarixPesistencia_Simples_Persistencia.CALTARIX_Completar_Zeros; }
            set { caltarixPesistencia_Simples_Persistencia.CALTARIX_Completar_Zeros = value; }
        }
        #endregion

        /// <summary>
        /// Keyed by display text, so two records with the same code and description cannot both be
        /// held, while different display texts may share a primary key.
        /// </summary>
        private Dictionary<String, String> myDicionario = new Dictionary<String, String>();
        /// <summary>
        /// Raised when the inner control asks for a search; handlers put the found records in the
        /// args' Chaves list, and its count decides whether the inner control is filled or the list
        /// grows.
        /// </summary>
        public event EventHandler<CALTARIXPesistencia_Multi_ProcurarEventArgs> CALTARIX_Procurar;

        /// <summary>
        /// InitializeComponent must run first because Inicializar_Componentes and the handler
        /// hookups below use the designer-created controls.
        /// </summary>
        public CALTARIXPersistencia_Multi()
        {
            InitializeComponent();
            Inicializar_Componentes();
            Resize += (s, _e) => { _Resize(); };

            // After the inner control loads a record, focus moves to its description field, where
            // the KeyDown handler waits for Enter to add the record.
            this.caltarixPesistencia_Simples_Persistencia.CALTARIX_Carregou += (s, _e) => { caltarixPesistencia_Simples_Persistencia.CALTARIX_Controle_TextEdit_Descricao.Focus(); };
            this.caltarixPesistencia_Simples_Persistencia.CALTARIX_Procurar += CaltarixPesistencia_Simples_Persistencia_CALTARIX_Procurar;
            this.caltarixPesistencia_Simples_Persistencia.CALTARIX_Controle_TextEdit_Descricao.KeyDown += Controle_TextEdit_Descricao_KeyDown;

            this.simpleButton_Remover.Click += simpleButton_Remover_Click;
        }

        private void CaltarixPesistencia_Simples_Persistencia_CALTARIX_Procurar(object sender, CALTARIXPesistencia_Single_ProcurarEventArgs e)
        {
            CALTARIXPesistencia_Multi_ProcurarEventArgs _args = new CALTARIXPesistencia_Multi_ProcurarEventArgs();
            // The origin is converted by numeric value, so the members of the two
            // eOrigem_Solicitacao enums have to line up.
            _args.Origem_Solicitacao = (CALTARIXPesistencia_Multi_ProcurarEventArgs.eOrigem_Solicitacao)e.Origem_Solicitacao;
            // Only an Enter-triggered search passes on the typed code; any other origin sends an
            // empty code.
            if (e.Origem_Solicitacao == CALTARIXPesistencia_Single_ProcurarEventArgs.eOrigem_Solicitacao.Origem_Tecla_ENTER)
            {
                _args.Codigo_Digitado = e.Codigo;
            }
            else
            {
                _args.Codigo_Digitado = String.Empty;
            }

            CALTARIX_Procurar?.Invoke(sender, _args);

            // A single result is handed back to the inner control through its event args rather
            // than being added to the list.
            if (_args.Chaves.Count == 1)
            {
                e.Chave_Primaria = _args.Chaves[0].Chave_Primaria;
                e.Codigo = _args.Chaves[0].Codigo;
                e.Descricao = _args.Chaves[0].Descricao;
                return;
            }
            else
            {
                // Zero results add nothing; two or more are added directly, and
                // CALTARIX_Adicionar_Valor skips any whose display text is already present.
                foreach (CALTARIXPesistencia_Multi_Chaves chave in _args.Chaves)
                {
                    CALTARIX_Adicionar_Valor(chave.Chave_Primaria, chave.Codigo, chave.Descricao);
                }
            }
        }

        private void simpleButton_Remover_Click(object sender, EventArgs e)
        {
            // With nothing selected, for example when the list is empty, nothing changes.
            if (this.comboBoxEdit_Combo.SelectedItem == null)
            {
                return;
            }

            // The display text doubles as the dictionary key, so it is captured before the item
            // leaves the combo.
            String ItemNome = this.comboBoxEdit_Combo.SelectedItem.ToString();

            this.comboBoxEdit_Combo.Properties.Items.BeginUpdate();
            try
            {
                this.comboBoxEdit_Combo.Properties.Items.Remove(this.comboBoxEdit_Combo.SelectedItem);
                this.myDicionario.Remove(ItemNome);

            }
            catch { }
            finally
            {
                this.comboBoxEdit_Combo.Properties.Items.EndUpdate();
            }
            // Selection moves to the last remaining item, and with none left the index becomes -1.
            this.comboBoxEdit_Combo.SelectedIndex = this.comboBoxEdit_Combo.Properties.Items.Count - 1;
        }

        private void Controle_TextEdit_Descricao_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter adds the record only when the inner control reports one as loaded; the inner
            // control is then cleared and focus returns to its code field for the next entry.
            if (caltarixPesistencia_Simples_Persistencia.CALTARIX_Carregado && e.KeyCode.Equals(Keys.Return))
            {
                CALTARIX_Adicionar_Valor(caltarixPesistencia_Simples_Persistencia.CALTARIX_Chave_Primaria, caltarixPesistencia_Simples_Persistencia.CALTARIX_Codigo, caltarixPesistencia_Simples_Persistencia.CALTARIX_Descricao);
                caltarixPesistencia_Simples_Persistencia.CALTARIX_Limpar();
                caltarixPesistencia_Simples_Persistencia.CALTARIX_Controle_TextEdit_Codigo.Focus();
            }
        }

        private void _Resize()
        {
            // With the designer layout (combo top 23, height 20) this fixes the height at 43,
            // whatever size the designer or a parent sets.
            this.Height = this.comboBoxEdit_Combo.Top + this.comboBoxEdit_Combo.Height;
        }

        private void Inicializar_Componentes()
        {
            _Resize();
            // Auto tab is turned off here, overriding the designer value of true.
            this.caltarixPesistencia_Simples_Persistencia.CALTARIX_Auto_Tab = false;
            this.comboBoxEdit_Combo.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            // Only the font family changes: the drop-down keeps its current font size but uses a
            // monospaced face.
            this.comboBoxEdit_Combo.Properties.AppearanceDropDown.Font = new System.Drawing.Font("COURIER NEW", this.comboBoxEdit_Combo.Properties.AppearanceDropDown.Font.Size);
        }

        public void CALTARIX_Adicionar_Valor(String sChave_Primaria, String sCodigo, String sDescricao)
        {
            // A null argument throws here, outside the try, and the exception reaches the caller.
            sChave_Primaria = sChave_Primaria.Trim();
            sCodigo = sCodigo.Trim();
            sDescricao = sDescricao.Trim();
            // For example, code "001" and description "Alpha" give the display text and dictionary
            // key "001 - Alpha".
            String sValor = String.Format("{0} - {1}", sCodigo, sDescricao);

            try
            {
                // The dictionary is updated first, so a duplicate display text throws here and is
                // swallowed before the combo is touched, keeping the two in step.
                this.myDicionario.Add(sValor, sChave_Primaria);

                comboBoxEdit_Combo.Properties.Items.BeginUpdate();
                comboBoxEdit_Combo.Properties.Items.Add(sValor);
                comboBoxEdit_Combo.Properties.Items.EndUpdate();

                // The newly added item becomes the selection.
                this.comboBoxEdit_Combo.SelectedIndex = this.comboBoxEdit_Combo.Properties.Items.Count - 1;
            }
            catch
            {
            }
        }

        public void CALTARIX_Limpar()
        {
            this.comboBoxEdit_Combo.Properties.Items.BeginUpdate();
            this.comboBoxEdit_Combo.Properties.Items.Clear();
            this.comboBoxEdit_Combo.Properties.Items.EndUpdate();

            this.comboBoxEdit_Combo.SelectedIndex = -1;
            // The inner lookup is cleared as well, so both the list and the entry fields end up
            // empty.
            this.caltarixPesistencia_Simples_Persistencia.CALTARIX_Limpar();
            // Replaced rather than cleared, so a dictionary obtained earlier from CALTARIX_Items
            // keeps its old entries.
            myDicionario = new Dictionary<String, String>();
        }

        /// <summary>
        /// Builds a comma-separated list of the primary keys for an SQL IN clause; an empty control
        /// gives an empty string.
        /// </summary>
        private String _Pegar_Chaves_SQL_IN(Boolean bInserir_Aspa_Simples)
        {
            if (CALTARIX_Chaves.Count == 0)
            {
                return String.Empty;
            }
            else
            {
                String sRetorno = String.Empty;

                // CALTARIX_Chaves builds a new list on each access, so the loop condition and each
                // indexed read copy the dictionary values again.
                for (int i = 0; i < CALTARIX_Chaves.Count; i++)
                {
                    if (bInserir_Aspa_Simples)
                    {
                        // Each key is wrapped in single quotes and its embedded quotes are
                        // doubled, so keys 10 and O'X give '10','O''X'.
                        sRetorno = sRetorno + "'" + CALTARIX_Chaves[i].ToString().Replace("'", "''") + "'";
                    }
                    else
                    {
                        // Keys are appended unchanged, so keys 10 and 20 give 10,20.
                        sRetorno = sRetorno + CALTARIX_Chaves[i].ToString();
                    }

                    // A comma follows every key except the last.
                    if (i < CALTARIX_Chaves.Count - 1)
                    {
                        sRetorno = sRetorno + ",";
                    }
                }

                return sRetorno;
            }
        }
    }
}

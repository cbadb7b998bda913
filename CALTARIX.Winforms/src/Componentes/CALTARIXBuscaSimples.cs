/*
 * Wraps a modal search dialog, frmEVRANOBuscaSimples, as a component that can be placed in the
 * designer. The host sets the table, key, filtered field, WHERE complement, title and best-fit
 * mode through the properties, optionally registers display columns with Adicionar_Coluna, then
 * calls Buscar with a connection. Buscar creates a fresh dialog each time, builds its grid columns
 * from the registered list, copies the settings across, shows the dialog modally and keeps the
 * keys it returns in CALTARIX_Chaves_Localizadas. Registered columns stay with the component, so
 * they are added once and reused by every search.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;

namespace CALTARIX.Winforms.Componentes
{
    public partial class CALTARIXBuscaSimples : Component
    {
        /// <summary>
        /// Created anew by every Buscar call and disposed at its end. Criar_Colunas uses it, so
        /// that method must only run after Buscar has assigned it.
        /// </summary>
        private frmEVRANOBuscaSimples myForm_Busca;

        #region Propriedades_Privadas

        private string myTabela = string.Empty;
        private string myCampo_Filtrado = string.Empty;
        private string myCampo_Chave = string.Empty;
        private string myComplemento_WHERE = string.Empty;
        private string myCampo_Ordenacao = string.Empty;

        /// <summary>
        /// Filled only by Adicionar_Coluna and never cleared, so each call adds a column to every
        /// later search, including repeated entries for the same field.
        /// </summary>
        private List<clsCampos_Exibidos> myCampos_Exibidos = new List<clsCampos_Exibidos>();
        /// <summary>
        /// Starts empty. After each Buscar it either refers to the dialog's own list or has been
        /// emptied in place.
        /// </summary>
        private List<string> myChaves_Localizadas = new List<string>();

        private Util.eTipo_BestFit myTipo_BestFit;
        private string myTitulo_Cadastro = string.Empty;

        #endregion

        #region Propriedades_Publicas

        [Browsable(true)]
        [Description("Define o tipo de função BestFit() que será aplicada às colunas do grid de busca")]
        [Category("CALTARIX")]
        public Util.eTipo_BestFit CALTARIX_Tipo_BestFit
        {
            get { return myTipo_BestFit; }
            set { myTipo_BestFit = value; }
        }

        [Browsable(true)]
        [Description("Define o título da janela de busca")]
        [Category("CALTARIX")]
        public string CALTARIX_Titulo_Cadastro
        {
            get { return myTitulo_Cadastro; }
            set { myTitulo_Cadastro = value; }
        }

        /// <summary>
        /// Hidden from the designer because it only holds the result of the last Buscar; read it
        /// after Buscar returns true.
        /// </summary>
        [Browsable(false)]
        public List<string> CALTARIX_Chaves_Localizadas
        {
            get { return myChaves_Localizadas; }
        }

        [Browsable(true)]
        [Description("Nome do campo de Chave Primária no Banco de Dados")]
        [Category("CALTARIX")]
        public string CALTARIX_Campo_Chave
        {
            get { return myCampo_Chave; }
            set { myCampo_Chave = value; }
        }

        [Browsable(true)]
        [Description("Nome do campo no Banco de Dados que será filtrado para localização")]
        [Category("CALTARIX")]
        public string CALTARIX_Campo_Filtrado
        {
            get { return myCampo_Filtrado; }
            set { myCampo_Filtrado = value; }
        }

        [Browsable(true)]
        [Description("Nome da Tabela onde ocorrerá a busca")]
        [Category("CALTARIX")]
        public string CALTARIX_Tabela
        {
            get { return myTabela; }
            set { myTabela = value; }
        }

        [Browsable(true)]
        [Description("Algum complemento SQL que será aplicado ao WHERE padrão de busca")]
        [Category("CALTARIX")]
        public string CALTARIX_Complemento_WHERE
        {
            get { return myComplemento_WHERE; }
            set { myComplemento_WHERE = value; }
        }

        [Browsable(true)]
        [Description("Nome do campo no Banco de Dados pelo qual o resultado será ordenado")]
        [Category("CALTARIX")]
        public string CALTARIX_Campo_Ordenacao
        {
            get { return myCampo_Ordenacao; }
            set { myCampo_Ordenacao = value; }
        }

        #endregion

        public CALTARIXBuscaSimples()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adding the component to the container lets the container dispose it together with the
        /// rest of its components.
        /// </summary>
        public CALTARIXBuscaSimples(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        #region Private_Methods

        /// <summary>
        /// Sets up the dialog grid in one of two modes. With registered columns, it replaces the
        /// grid's columns with one visible column per entry, in registration order, plus a hidden
        /// column bound to CALTARIX_Campo_Chave. With none registered, it keeps the grid's existing
        /// columns named Campo_Busca and Campo_Chave and only rebinds them to the filtered and key
        /// fields.
        /// </summary>
        private void Criar_Colunas()
        {
            if (myCampos_Exibidos.Count > 0)
            {
                myForm_Busca.gridView_Buscar.Columns.Clear();

                foreach (var campo in myCampos_Exibidos)
                {
                    GridColumn objColuna = new GridColumn();
                    objColuna.Caption = campo.Nome_Coluna;
                    objColuna.FieldName = campo.Nome_Campo;

                    // Any fixed width switches best-fit off for the whole grid, overriding
                    // CALTARIX_Tipo_BestFit. The change persists in the component for later
                    // searches.
                    if (campo.Tamanho_Coluna > 0)
                    {
                        objColuna.Width = campo.Tamanho_Coluna;
                        myTipo_BestFit = Util.eTipo_BestFit.BestFit_Nenhum_Ajuste;
                    }

                    objColuna.Visible = true;
                    myForm_Busca.gridView_Buscar.Columns.Add(objColuna);
                }

                // The key column is added after the visible ones, hidden and left out of the
                // customization form, so key values stay bound to the rows without the user seeing
                // the column or turning it back on.
                GridColumn objColunaChave = new GridColumn();
                objColunaChave.Caption = string.Empty;
                objColunaChave.FieldName = myCampo_Chave;
                objColunaChave.Visible = false;
                objColunaChave.OptionsColumn.ShowInCustomizationForm = false;

                myForm_Busca.gridView_Buscar.Columns.Add(objColunaChave);
            }
            else
            {
                myForm_Busca.gridView_Buscar.Columns["Campo_Busca"].FieldName = myCampo_Filtrado;
                myForm_Busca.gridView_Buscar.Columns["Campo_Chave"].FieldName = myCampo_Chave;

                // In this mode best-fit is applied here whatever CALTARIX_Tipo_BestFit says.
                myForm_Busca.gridView_Buscar.BestFitColumns();
            }
        }

        #endregion

        #region Public_Methods

        /// <summary>
        /// Returns true only when the dialog closes with OK. Example: the user picks rows and
        /// confirms, so the dialog's Chave_Localizadas list becomes CALTARIX_Chaves_Localizadas and
        /// true is returned. Closing the dialog any other way returns false and empties that list.
        /// </summary>
        public bool Buscar(ConexaoSqlClient objConexao)
        {
            bool Acao = false;
            myForm_Busca = new frmEVRANOBuscaSimples();

            // Columns are built before the settings are copied, so a fixed width registered
            // through Adicionar_Coluna has already forced the no-adjust best-fit mode by the time
            // Tipo_BestFit is passed to the dialog.
            Criar_Colunas();

            myForm_Busca.Tabela = myTabela;
            myForm_Busca.Campo_Chave = myCampo_Chave;
            myForm_Busca.Campo_Filtrado = myCampo_Filtrado;
            myForm_Busca.Complemento_WHERE = myComplemento_WHERE;
            myForm_Busca.Conexao = objConexao;
            myForm_Busca.Text = myTitulo_Cadastro;
            myForm_Busca.Tipo_BestFit = myTipo_BestFit;

            myForm_Busca.ShowDialog();

            if (myForm_Busca.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // The component now holds the dialog's own list object, not a copy of it.
                myChaves_Localizadas = myForm_Busca.Chave_Localizadas;
                Acao = true;
            }
            else
            {
                // Clear empties the list in place, so any reference taken earlier from
                // CALTARIX_Chaves_Localizadas is emptied as well.
                myChaves_Localizadas.Clear();
                Acao = false;
            }

            // Results are read before this point because the dialog is not reused after disposal.
            myForm_Busca.Dispose();
            return Acao;
        }

        public void Adicionar_Coluna(string sNome_Campo, string sNome_Coluna, int iTamanho_Coluna)
        {
            _Adicionar_Coluna(sNome_Campo, sNome_Coluna, iTamanho_Coluna);
        }

        /// <summary>
        /// A width of 0 means no fixed width, so this column leaves the best-fit mode from
        /// CALTARIX_Tipo_BestFit in effect.
        /// </summary>
        public void Adicionar_Coluna(string sNome_Campo, string sNome_Coluna)
        {
            _Adicionar_Coluna(sNome_Campo, sNome_Coluna, 0);
        }

        private void _Adicionar_Coluna(string sNome_Campo, string sNome_Coluna, int iTamanho_Coluna)
        {
            var objColuna = new clsCampos_Exibidos
            {
                Nome_Campo = sNome_Campo,
                Nome_Coluna = sNome_Coluna,
                Tamanho_Coluna = iTamanho_Coluna
            };

            myCampos_Exibidos.Add(objColuna);
        }

        #endregion

        #region Classes_Privadas

        /// <summary>
        /// Holds one registered display column: the database field, the header caption and a fixed
        /// width. Only a width above 0 is applied.
        /// </summary>
        private class clsCampos_Exibidos
        {
            private string myNome_Campo = string.Empty;
            private string myNome_Coluna = string.Empty;
            private int myTamanho_Coluna;

            public int Tamanho_Coluna
            {
                get { return myTamanho_Coluna; }
                set { myTamanho_Coluna = value; }
            }

            public string Nome_Coluna
            {
                get { return myNome_Coluna; }
                set { myNome_Coluna = value; }
            }

            public string Nome_Campo
            {
                get { return myNome_Campo; }
                set { myNome_Campo = value; }
            }
        }

        #endregion
    }
}

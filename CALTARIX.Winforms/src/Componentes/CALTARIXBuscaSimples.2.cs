/*
 * Runs a modal record search against a database table and returns the keys of the chosen rows.
 * Properties name the table, key field, filtered field and an extra WHERE fragment, and
 * Adicionar_Coluna queues display columns. Each Buscar call creates a fresh search form, builds
 * its grid columns from the queued list, copies the settings and connection onto it, shows it
 * modally, captures the selected keys on OK and disposes it.
 */
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

using CALTARIX.Winforms.Idiomas;

namespace CALTARIX.Winforms.Componentes
{
    /// <summary>
    /// Design-time search component. Set the table, key and filter fields, optionally add columns,
    /// then call Buscar and read CALTARIX_Chaves_Localizadas.
    /// </summary>
    public class CALTARIXBuscaSimples : System.ComponentModel.Component
    {
        #region Atributos e Propriedades

        private string myTabela = string.Empty;
        private string myCampo_Filtrado = string.Empty;
        private string myCampo_Chave = string.Empty;
        private string myComplemento_WHERE = string.Empty;
        private string myCampo_Ordenacao = string.Empty;

        /// <summary>
        /// Columns queued by Adicionar_Coluna, in display order. Entries persist across searches
        /// and are never removed, so adding the same columns before every Buscar call repeats them
        /// in the grid.
        /// </summary>
        private List<clsCampos_Exibidos> myCampos_Exibidos = new List<clsCampos_Exibidos>();

        /// <summary>
        /// Search form of the current Buscar call; it is replaced on every call and disposed before
        /// Buscar returns.
        /// </summary>
        private frmEVRANOBuscaSimples myForm_Busca = null;

        /// <summary>
        /// Keys captured on the last search. After a confirmed search this field refers to the list
        /// taken from the form, so a reference read earlier from CALTARIX_Chaves_Localizadas is not
        /// updated.
        /// </summary>
        private List<string> myChaves_Localizadas = new List<string>();

        private string myTitulo_Cadastro = string.Empty;

        /// <summary>
        /// Copied to the form on each search; Criar_Colunas can lower it to BestFit_Nenhum_Ajuste.
        /// </summary>
        private Util.eTipo_BestFit myTipo_BestFit = Util.eTipo_BestFit.BestFit_Primeiro_Campo;

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Define o tipo de função BestFit() que será aplicada às colunas do grid de busca")]
        [System.ComponentModel.Category("CALTARIX")]
        public Util.eTipo_BestFit CALTARIX_Tipo_BestFit
        {
            get { return myTipo_BestFit; }
            set { myTipo_BestFit = value; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Define o título da janela de busca")]
        [System.ComponentModel.Category("CALTARIX")]
        public string CALTARIX_Titulo_Cadastro
        {
            get { return myTitulo_Cadastro; }
            set { myTitulo_Cadastro = value; }
        }

        /// <summary>
        /// Hidden from the property grid because it holds a search result, not a setting; it is
        /// empty until a search is confirmed.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public List<string> CALTARIX_Chaves_Localizadas
        {
            get { return myChaves_Localizadas; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Nome do campo de Chave Primária no Banco de Dados")]
        [System.ComponentModel.Category("CALTARIX")]
        public string CALTARIX_Campo_Chave
        {
            get { return myCampo_Chave; }
            set { myCampo_Chave = value; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Nome do campo no Banco de Dados que será filtrado para localização")]
        [System.ComponentModel.Category("CALTARIX")]
        public string CALTARIX_Campo_Filtrado
        {
            get { return myCampo_Filtrado; }
            set { myCampo_Filtrado = value; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Nome da Tabela onde ocorrerá a busca")]
        [System.ComponentModel.Category("CALTARIX")]
        public string CALTARIX_Tabela
        {
            get { return myTabela; }
            set { myTabela = value; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Algum complemento SQL que será aplicado ao WHERE padrão de busca")]
        [System.ComponentModel.Category("CALTARIX")]
        public string CALTARIX_Complemento_WHERE
        {
            get { return myComplemento_WHERE; }
            set { myComplemento_WHERE = value; }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Nome do campo no Banco de Dados pelo qual o resultado será ordenado")]
        [System.ComponentModel.Category("CALTARIX")]
        public string CALTARIX_Campo_Ordenacao
        {
            get { return myCampo_Ordenacao; }
            set { myCampo_Ordenacao = value; }
        }
        #endregion

        #region classe clsCampos_Exibidos
        /// <summary>
        /// One queued display column: the bound database field, its header caption, and a width
        /// where 0 means no fixed width.
        /// </summary>
        private class clsCampos_Exibidos
        {
            #region Atributos e Propriedades
            private string myNome_Campo = string.Empty;
            private string myNome_Coluna = string.Empty;
            private int myTamanho_Coluna = 0;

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
            #endregion
        }
        #endregion

        #region Construtores
        public CALTARIXBuscaSimples()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registering with the container lets the owner's designer code dispose this component
        /// along with it.
        /// </summary>
        public CALTARIXBuscaSimples(System.ComponentModel.IContainer container)
        {
            // Required for Windows.Forms Class Composition Designer support
            container.Add(this);
            InitializeComponent();
        }
        #endregion

        #region Métodos e Funções
        /// <summary>
        /// Needs myForm_Busca set. With queued columns it replaces the grid's columns by one
        /// visible column per entry plus a hidden key column; with none it only rebinds two
        /// designer columns. For example, Adicionar_Coluna("Nome", "Cliente", 200) and
        /// Adicionar_Coluna("Cidade", "Cidade") give three columns: Nome at width 200, Cidade
        /// unsized and the hidden key, with BestFit switched off by the 200.
        /// </summary>
        private void Criar_Colunas()
        {
            // Tirar as colunas do grid
            if (myCampos_Exibidos.Count > 0)
            {
                // Clearing also drops the designer's Campo_Busca column, so the filtered field
                // gets no column unless it is queued itself.
                myForm_Busca.gridView_Buscar.Columns.Clear();

                // Adicionar as Colunas
                DevExpress.XtraGrid.Columns.GridColumn objColuna;

                // Adicionar as colunas parametrizadas para exibição
                foreach (clsCampos_Exibidos objCampos_Exibidos in myCampos_Exibidos)
                {
                    objColuna = new DevExpress.XtraGrid.Columns.GridColumn();

                    objColuna.Caption = objCampos_Exibidos.Nome_Coluna;
                    objColuna.FieldName = objCampos_Exibidos.Nome_Campo;
                    if (objCampos_Exibidos.Tamanho_Coluna > 0)
                    {
                        objColuna.Width = objCampos_Exibidos.Tamanho_Coluna;
                        // A single fixed width turns BestFit off for the whole grid. It overwrites
                        // CALTARIX_Tipo_BestFit itself, so later searches keep it off too.
                        myTipo_BestFit = Util.eTipo_BestFit.BestFit_Nenhum_Ajuste;
                    }
                    objColuna.Visible = true;

                    myForm_Busca.gridView_Buscar.Columns.Add(objColuna);
                }

                // Pegar a Chave Primária
                objColuna = new DevExpress.XtraGrid.Columns.GridColumn();

                // The key column stays hidden and out of the customization form, yet binds
                // myCampo_Chave so each row still carries its key.
                objColuna.Caption = string.Empty;
                objColuna.FieldName = myCampo_Chave;
                objColuna.Visible = false;
                objColuna.OptionsColumn.ShowInCustomizationForm = false;

                myForm_Busca.gridView_Buscar.Columns.Add(objColuna);
            }
            else
            {
                // Relies on the search form's grid having columns named Campo_Busca and
                // Campo_Chave; they are rebound to the filtered and key fields.
                myForm_Busca.gridView_Buscar.Columns["Campo_Busca"].FieldName = myCampo_Filtrado;
                myForm_Busca.gridView_Buscar.Columns["Campo_Chave"].FieldName = myCampo_Chave;

                // This branch fits columns at once regardless of CALTARIX_Tipo_BestFit; the other
                // branch leaves fitting to the form through Tipo_BestFit.
                myForm_Busca.gridView_Buscar.BestFitColumns();
            }
        }

        /// <summary>
        /// Returns true only when the form closes with DialogResult.OK; any other close returns
        /// false and empties the captured keys.
        /// </summary>
        public bool Buscar(EVRANO.ConexaoSqlClient objConexao)
        {
            // Variável de retorno
            bool bRetorno = false;

            // Criar a classe
            myForm_Busca = new frmEVRANOBuscaSimples();

            // Columns are built before Tipo_BestFit is copied, because a fixed column width
            // changes myTipo_BestFit inside Criar_Colunas.
            Criar_Colunas();

            // Inicializar Parâmetros
            myForm_Busca.Tabela = myTabela;
            myForm_Busca.Campo_Chave = myCampo_Chave;
            myForm_Busca.Campo_Filtrado = myCampo_Filtrado;
            myForm_Busca.Complemento_WHERE = myComplemento_WHERE;
            myForm_Busca.Conexao = objConexao;

            // Título do Cadastro
            myForm_Busca.Text = myTitulo_Cadastro;

            // Tipo de BestFit()
            myForm_Busca.Tipo_BestFit = myTipo_BestFit;

            // Blocks until the dialog closes; the form gets its settings and connection only
            // through the properties set above.
            myForm_Busca.ShowDialog();

            if (myForm_Busca.DialogResult == DialogResult.OK)
            {
                // Captura as Chaves dos Registros selecionados
                myChaves_Localizadas = myForm_Busca.Chave_Localizadas;

                bRetorno = true;
            }
            else
            {
                // Clear empties whatever list the property currently exposes, including one a
                // caller read after an earlier confirmed search.
                myChaves_Localizadas.Clear();
                bRetorno = false;
            }

            // The form is disposed here, but myForm_Busca keeps pointing at it until the next
            // Buscar.
            myForm_Busca.Dispose();

            return bRetorno;
        }

        public void Adicionar_Coluna(string sNome_Campo,
                                     string sNome_Coluna,
                                     int    iTamanho_Coluna)
        {
            _Adicionar_Coluna(sNome_Campo,
                              sNome_Coluna,
                              iTamanho_Coluna);
        }

        /// <summary>
        /// Width 0 leaves the column unsized and does not switch BestFit off.
        /// </summary>
        public void Adicionar_Coluna(string sNome_Campo,
                                     string sNome_Coluna)
        {
            _Adicionar_Coluna(sNome_Campo,
                              sNome_Coluna,
                              0);
        }

        /// <summary>
        /// Appends in call order, which becomes the grid's column order; field and caption are
        /// stored as given, with no check for duplicates or empty names.
        /// </summary>
        private void _Adicionar_Coluna(string sNome_Campo,
                                     string sNome_Coluna,
                                     int iTamanho_Coluna) 
        {
            clsCampos_Exibidos objCampos_Exibidos = new clsCampos_Exibidos();

            objCampos_Exibidos.Nome_Campo = sNome_Campo;
            objCampos_Exibidos.Nome_Coluna = sNome_Coluna;
            objCampos_Exibidos.Tamanho_Coluna = iTamanho_Coluna;

            myCampos_Exibidos.Add(objCampos_Exibidos);
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}

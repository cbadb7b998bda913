/*
 * Edits one internal OS problem record. Carregar fetches the record for ID through
 * Problemas_OS_Interna.Carregar, fills the header fields and binds its Tipos and Equipamentos
 * lists straight to the two grids. Ajustar_Abrangencia enables each grid only when its radio is on
 * "somente marcados" and writes the marked count into the tab title. It runs on load and on every
 * radio, Tipos cell or equipment selection change. Salvar, attached to the save button, copies the
 * header and radios back into the same object, stores it, returns the stored ID and closes with
 * OK.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Utils;

using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Producao.OS_Interna;

namespace BriveVan.Cadastros.Producao.Manutencao_Tipos_OS_Interna.Problema_OS_Interna
{
    public partial class frmProblema_OS_Interna : XtraForm
    {
        #region Variáveis
        //Códigos de opção do rádio de abrangência.
        private const int cntOpcao_Todos = 0;
        /// <summary>
        /// These values are radio item indexes, so the item order set in the designer for both
        /// radio groups must stay in step with them.
        /// </summary>
        private const int cntOpcao_Somente_Marcados = 1;

        /// <summary>
        /// The grids edit this object's lists in place, so a check marked in a grid is already in
        /// myProblema when Salvar runs. Only a successful Carregar replaces it.
        /// </summary>
        private Problemas_OS_Interna.Problema myProblema = new Problemas_OS_Interna.Problema();
        #endregion

        #region Propriedades
        /// <summary>
        /// The caller sets this before Carregar. After a successful save it holds myProblema.ID, so
        /// the caller can read it once the result is OK.
        /// </summary>
        public int ID { get; set; } = int.MinValue;
        #endregion

        public frmProblema_OS_Interna()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Salvar, Salvar, true);

            labelControl_Informativo.CALTARIX_Estilo_Informativo(
                ExtLabelControl.eTipo_Informativo.Informacao,
                ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);

            textEdit_Descricao.Properties.MaxLength = 60;

            // One attribute object configures both grids. Types is set up first as editable, with
            // only the GridCol_Vinculado ("Vale") column open to edits. The later changes then
            // make Equipamentos read-only, with a search panel and checkbox selection. Moving
            // those changes above the first CALTARIX_Ajustar_UI call would also apply them to
            // Tipos.
            ExtGridView.GridView_Atributos mySomente_Leitura = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Tipos, mySomente_Leitura);
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Tipos, "GridCol_Vinculado");

            mySomente_Leitura.Editavel = DefaultBoolean.False;
            mySomente_Leitura.Exibir_Painel_Busca = true;
            mySomente_Leitura.Exibir_Checkbox_Selecao = true;
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Equipamentos, mySomente_Leitura);
            // Ties the selection checkbox to each item's GridCol_Vinculado, so selecting an
            // equipment row sets the flag that Ajustar_Abrangencia counts and Salvar stores.
            gridView_Equipamentos.OptionsSelection.CheckBoxSelectorField = "GridCol_Vinculado";

            radioGroup_Tipos.SelectedIndexChanged += (s, e) => Ajustar_Abrangencia();
            radioGroup_Equipamentos.SelectedIndexChanged += (s, e) => Ajustar_Abrangencia();
            gridView_Tipos.CellValueChanged += (s, e) => Ajustar_Abrangencia();
            gridView_Equipamentos.SelectionChanged += (s, e) => Ajustar_Abrangencia();

            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Descricao, "");
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// Carrega o problema (cabeçalho e abrangência) para edição.
        /// </summary>
        public bool Carregar()
        {
            Exception myErro = null;
            Problemas_OS_Interna.Problema myProblema_Carregado = null;

            // Descansar runs in finally, so the busy state ends even if Carregar throws. A
            // returned error and a thrown one both end up in myErro and are reported once, below.
            Util.Trabalho.Iniciar(true);
            try
            {
                myErro = Problemas_OS_Interna.Carregar(ID, out myProblema_Carregado, null);
            }
            catch (Exception ex)
            {
                myErro = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            if (myErro != null)
            {
                Util.Erros.Processar_Erro(myErro, null);
                return false;
            }

            // Assigned only after success. On failure the form keeps its previous object and the
            // method returns false.
            myProblema = myProblema_Carregado;

            textEdit_Descricao.Text = myProblema.Descricao;
            checkEdit_Exige_Descricao.Checked = myProblema.Exige_Descricao;
            checkEdit_Inativo.Checked = myProblema.Inativo;

            radioGroup_Tipos.SelectedIndex = myProblema.Todos_Tipos ? cntOpcao_Todos : cntOpcao_Somente_Marcados;
            radioGroup_Equipamentos.SelectedIndex = myProblema.Todos_Equipamentos ? cntOpcao_Todos : cntOpcao_Somente_Marcados;

            gridControl_Tipos.DataSource = myProblema.Tipos;
            gridControl_Equipamentos.DataSource = myProblema.Equipamentos;

            // SelectedIndexChanged fires only when the index really changes. A record with the
            // same radio choices as before would otherwise leave the grids' state and the tab
            // titles stale.
            Ajustar_Abrangencia();
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
            return true;
        }

        /// <summary>
        /// Habilita/desabilita os grids conforme o rádio e atualiza os títulos das abas.
        /// </summary>
        private void Ajustar_Abrangencia()
        {
            bool blnTipos_Customizado = radioGroup_Tipos.SelectedIndex == cntOpcao_Somente_Marcados;
            bool blnEquip_Customizado = radioGroup_Equipamentos.SelectedIndex == cntOpcao_Somente_Marcados;

            gridControl_Tipos.Enabled = blnTipos_Customizado;
            gridControl_Equipamentos.Enabled = blnEquip_Customizado;

            xtraTabPage_Tipos.Text = blnTipos_Customizado
                ? string.Format(
                    "Tipos de OS Interna ({0} marcados)",
                    myProblema.Tipos.Count(t => t.GridCol_Vinculado))
                : "Tipos de OS Interna (todos)";

            xtraTabPage_Equipamentos.Text = blnEquip_Customizado
                ? string.Format(
                    "Equipamentos ({0} marcados)",
                    myProblema.Equipamentos.Count(e => e.GridCol_Vinculado))
                : "Equipamentos (todos)";
        }

        private void Salvar()
        {
            if (!caltarixValidacao.CALTARIX_Executar_Validacao())
            {
                return;
            }

            // Commits a pending "Vale" cell edit to the bound item. Without this, the last
            // checkbox clicked before saving could be missing from myProblema.Tipos.
            gridView_Tipos.CloseEditor();
            gridView_Tipos.UpdateCurrentRow();

            myProblema.ID = ID;
            myProblema.Descricao = textEdit_Descricao.Text;
            myProblema.Exige_Descricao = checkEdit_Exige_Descricao.Checked;
            myProblema.Inativo = checkEdit_Inativo.Checked;
            myProblema.Todos_Tipos = radioGroup_Tipos.SelectedIndex == cntOpcao_Todos;
            myProblema.Todos_Equipamentos = radioGroup_Equipamentos.SelectedIndex == cntOpcao_Todos;

            Exception myErro = null;
            this.CALTARIX_Trabalho_Iniciar();
            try
            {
                myErro = Problemas_OS_Interna.Salvar(myProblema, null);
            }
            catch (Exception ex)
            {
                myErro = ex;
            }
            finally
            {
                this.CALTARIX_Trabalho_Descansar();
            }

            if (myErro != null)
            {
                Util.Erros.Processar_Erro(myErro, null);
                return;
            }

            ID = myProblema.ID;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}

/*
 * Edits one vehicle record in a DevExpress form. The constructor configures the editors, wires
 * their events and loads the type, brand and fuel catalogues over one connection. The form then
 * shows the empty state of a new record. To edit an existing record, the caller sets ID and calls
 * Carregar, which copies the business object into the editors and takes over its use and reading
 * lists while myCarregando is set. Both lists are edited only in memory. Each change rebuilds a
 * sorted DataTable whose hidden Indice column maps grid rows back to list positions. Salvar reads
 * every editor and both lists, with their removal lists, into a new Veiculo, makes one business
 * call and closes with OK on success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.WSUTIL;
using BriveVan.Componentes;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Comum.Veiculo;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace BriveVan.Cadastros.Veiculos.Veiculo
{
    /// <summary>
    /// This form edits one vehicle. Uses and readings are held in memory with removal lists and are
    /// saved together in Salvar.
    /// </summary>
    public class frmVeiculo : XtraForm
    {
        
        /// <summary>
        /// True only while Carregar copies the loaded record into the editors. Tipo_Alterado reads
        /// it to leave the stored measuring unit alone during that copy.
        /// </summary>
        private bool myCarregando;

        /// <summary>
        /// Container for the non-visual components created in InitializeComponent, the validation
        /// component among them. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Inativo;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit_Tipo;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit_Marca;
        private DevExpress.XtraEditors.TextEdit textEdit_Modelo;
        private DevExpress.XtraEditors.TextEdit textEdit_Cor;
        private DevExpress.XtraEditors.TextEdit textEdit_Ano_Fabricacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Ano_Modelo;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Medicao;
        private DevExpress.XtraEditors.TextEdit textEdit_Capacidade;
        private DevExpress.XtraEditors.TextEdit textEdit_Placa;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_UF;
        private DevExpress.XtraEditors.TextEdit textEdit_Renavam;
        private DevExpress.XtraEditors.TextEdit textEdit_Chassi;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEdit_Combustiveis;
        private DevExpress.XtraEditors.ButtonEdit buttonEdit_Centro_Custo;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Posse;
        /// <summary>
        /// Supplier picker. Carregar fills it through Definir_Fornecedor, and Salvar reads the ID
        /// of its CALTARIX_Fornecedor object back as Locador_ID, or an empty string when nothing is
        /// selected.
        /// </summary>
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Fornecedor_Persistencia_Single caltarixFiltro_Fornecedor;
        private DevExpress.XtraEditors.DateEdit dateEdit_Locacao_Inicio;
        private DevExpress.XtraEditors.DateEdit dateEdit_Locacao_Fim;
        private DevExpress.XtraEditors.DateEdit dateEdit_Frota_Entrada;
        private DevExpress.XtraEditors.DateEdit dateEdit_Frota_Saida;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Incluir_Uso;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Encerrar_Uso;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover_Uso;
        private DevExpress.XtraGrid.GridControl gridControl_Uso;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Uso;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Uso_Colaborador;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Uso_Inicio;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Uso_Fim;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data_Leitura;
        private DevExpress.XtraEditors.TextEdit textEdit_Leitura;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar_Leitura;
        private DevExpress.XtraGrid.GridControl gridControl_Leituras;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Leituras;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Leitura_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Leitura_KM;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Leitura_Usuario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Leitura_Origem;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover_Leitura;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Codigo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Inativo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nome;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup_Abas;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Geral;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Marca;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Modelo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ano_Fabricacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ano_Modelo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Medicao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Capacidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Placa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_UF;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Renavam;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Chassi;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Combustiveis;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Centro_Custo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Posse;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Posse;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Posse;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fornecedor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Locacao_Inicio;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Locacao_Fim;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Frota_Entrada;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Frota_Saida;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Frota;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Uso;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Incluir_Uso;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Encerrar_Uso;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Remover_Uso;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Uso;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Uso;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Leituras;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data_Leitura;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Leitura;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Adicionar_Leitura;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Leitura;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Leituras;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Remover_Leitura;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Remover_Leitura;
        /// <summary>
        /// Validator for the form. The name field is the one control registered with it in this
        /// class, and Salvar returns early when its check fails.
        /// </summary>
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;

        
        /// <summary>
        /// The caller sets ID before Carregar. After a successful Salvar it holds the saved
        /// record's ID.
        /// </summary>
        public string ID { get; set; } = string.Empty;
        
        /// <summary>
        /// The selected cost centre's ID is kept here. The button edit shows only its name.
        /// </summary>
        private string myCentro_Custo_ID = string.Empty;
        
        /// <summary>
        /// Readings shown on the Leituras tab. Atualizar_Grid_Leituras replaces it with a newly
        /// sorted list on every refresh, and Salvar passes whatever list it then holds as Leituras.
        /// </summary>
        private List<BriveVan.Negocios.Comum.Veiculo.Veiculos.Leitura_KM> myLeituras = new List<BriveVan.Negocios.Comum.Veiculo.Veiculos.Leitura_KM>();
        /// <summary>
        /// These hold the IDs of already saved readings removed in this session. They are sent with
        /// the save and cleared on Carregar.
        /// </summary>
        private List<string> myLeituras_Removidas = new List<string>();
        
        /// <summary>
        /// Uses shown on the Uso tab. Like the readings, the list is reassigned to a freshly sorted
        /// list on each grid refresh, so positions in it line up with the Indice values of the
        /// current table.
        /// </summary>
        private List<BriveVan.Negocios.Comum.Veiculo.Veiculos.Uso_Colaborador> myUsos = new List<BriveVan.Negocios.Comum.Veiculo.Veiculos.Uso_Colaborador>();
        /// <summary>
        /// These hold the IDs of saved uses removed in this session. They are sent with the save
        /// and cleared on Carregar.
        /// </summary>
        private List<int> myUsos_Removidos = new List<int>();
        
        /// <summary>
        /// Full catalogues, inactive entries included, loaded once during setup. Montar_Listas
        /// filters them for the editors, and Tipo_Alterado and Ajustar_Placa search myTipos by ID.
        /// </summary>
        private List<BriveVan.Negocios.Comum.Veiculo.Veiculos_Tipos.Tipo> myTipos = new List<BriveVan.Negocios.Comum.Veiculo.Veiculos_Tipos.Tipo>();
        private List<BriveVan.Negocios.Comum.Veiculo.Veiculos_Marcas.Marca> myMarcas = new List<BriveVan.Negocios.Comum.Veiculo.Veiculos_Marcas.Marca>();
        private List<BriveVan.Negocios.Comum.Veiculo.Veiculos_Combustiveis.Combustivel> myCombustiveis = new List<BriveVan.Negocios.Comum.Veiculo.Veiculos_Combustiveis.Combustivel>();

        /// <summary>
        /// InitializeComponent must run first, because Inicializar_Componentes configures controls
        /// it creates. After construction the form holds a blank record; Carregar is needed only
        /// for an existing one.
        /// </summary>
        public frmVeiculo()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        
        /// <summary>
        /// Runs once from the constructor and leaves the form in its new-record state. The
        /// catalogues are loaded, the lookups show only active entries, the unit is KM, posse is
        /// Próprio with the rental fields disabled, and both grids are bound to empty tables.
        /// </summary>
        private void Inicializar_Componentes()
        {
            
            // Salvar is passed here as the action for the Ok confirmation, so the form's confirm
            // button leads straight into validation and saving.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(BriveVan.Componentes.Extensoes.ExtXtraForm.eTP_Conf.Ok, Salvar, false);

            
            // These caps limit only what can be typed. Salvar copies the text of each field to the
            // record as it is, with no trimming or reformatting.
            textEdit_Nome.Properties.MaxLength = 120;
            textEdit_Placa.Properties.MaxLength = 9;
            textEdit_Modelo.Properties.MaxLength = 60;
            textEdit_Cor.Properties.MaxLength = 30;
            textEdit_Renavam.Properties.MaxLength = 11;
            textEdit_Chassi.Properties.MaxLength = 60;
            // No grouping is applied, so a year shows as 2019 rather than 2,019.
            textEdit_Ano_Fabricacao.CALTARIX_Ajustar_Campo_Numerico(true, "###0");
            textEdit_Ano_Modelo.CALTARIX_Ajustar_Campo_Numerico(true, "###0");
            // Grouped whole numbers are used, for example 12,500.
            textEdit_Capacidade.CALTARIX_Ajustar_Campo_Numerico(true, "###,###,##0");
            textEdit_Leitura.CALTARIX_Ajustar_Campo_Numerico(true, "###,###,##0");
            // The reading date starts at today, so a reading can be added without first picking a
            // date.
            dateEdit_Data_Leitura.DateTime = System.DateTime.Today;
            // Unidade_Escolhida reads this position back: index 1 means Horas and any other index
            // means KM.
            comboBoxEdit_Medicao.Properties.Items.AddRange(new object[] { "KM", "Horas" });
            comboBoxEdit_Medicao.SelectedIndex = 0;
            // The handler is attached after SelectedIndex is set to 0, so that first change fires
            // nothing. Inicializar_Componentes calls Ajustar_Unidade explicitly at the end.
            comboBoxEdit_Medicao.SelectedIndexChanged += (s, e) => { Ajustar_Unidade(); };
            // Posse uses the same index-as-enum rule as the unit list. Index 0 is the one position
            // that keeps the rental controls disabled in Ajustar_Posse.
            comboBoxEdit_Posse.Properties.Items.AddRange(new object[] { "Próprio", "Locado", "Comodato" });
            comboBoxEdit_Posse.SelectedIndex = 0;
            comboBoxEdit_Posse.SelectedIndexChanged += (s, e) => { Ajustar_Posse(); };

            
            // Both lookups get the same binding: the ID as value, the Nome as display text and a
            // single Nome column with no header.
            Ajustar_LookUp(lookUpEdit_Tipo);
            Ajustar_LookUp(lookUpEdit_Marca);

            
            // Brand accepts typing with auto-search. Its Delete button sets null, which
            // Chave_LookUp reads as 0.
            lookUpEdit_Marca.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            lookUpEdit_Marca.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoSearch;
            // The type lookup has only a Combo button in the layout code, so the brand is the one
            // lookup that can be cleared with Delete.
            lookUpEdit_Marca.ButtonClick += (s, e) =>
            {
                if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
                {
                    lookUpEdit_Marca.EditValue = null;
                }
            };

            
            // This fires both when the user picks a type and when Carregar assigns one.
            // myCarregando decides whether the type's default unit is applied.
            lookUpEdit_Tipo.EditValueChanged += (s, e) => { Tipo_Alterado(); };

            
            // Fuels can be changed only by checking items, not by typing.
            checkedComboBoxEdit_Combustiveis.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            checkedComboBoxEdit_Combustiveis.Properties.SelectAllItemVisible = false;

            
            // The cost-centre editor has one plain button and one Delete button, and its text
            // cannot be typed. Delete clears the selection, and any other button opens the search
            // dialog.
            buttonEdit_Centro_Custo.ButtonClick += (s, e) =>
            {
                if (e.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)
                {
                    Definir_Centro_Custo(string.Empty, string.Empty);
                }
                else
                {
                    Buscar_Centro_Custo();
                }
            };

            
            simpleButton_Adicionar_Leitura.Click += (s, e) => { Adicionar_Leitura(); };
            simpleButton_Remover_Leitura.Click += (s, e) => { Remover_Leitura(); };
            // Both grids refresh the button states when focus moves, so Remover and Encerrar
            // follow whether a row is focused.
            gridView_Leituras.FocusedRowChanged += (s, e) => { Gerenciar_Botoes(); };

            
            simpleButton_Incluir_Uso.Click += (s, e) => { Incluir_Uso(); };
            simpleButton_Encerrar_Uso.Click += (s, e) => { Encerrar_Uso(); };
            simpleButton_Remover_Uso.Click += (s, e) => { Remover_Uso(); };
            // Encerrar and Remover act on Uso_Selecionado, which reads the focused row, so keeping
            // these buttons in step with focus prevents a click with nothing selected from looking
            // active.
            gridView_Uso.FocusedRowChanged += (s, e) => { Gerenciar_Botoes(); };
            // Double-click uses the same close-use path as the Encerrar button.
            gridView_Uso.DoubleClick += (s, e) => { Encerrar_Uso(); };

            
            // Both grids share one attribute set: read-only cells, no auto-filter row, footer,
            // group panel, search panel or selection checkboxes, with zebra rows and horizontal
            // lines only.
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos atributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Leituras, atributos);
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Uso, atributos);

            
            
            
            // One connection serves the UF list and all three catalogue loads. The finally block
            // closes it only if it ended up open, whether or not a step failed.
            CALTARIX.ConexaoSqlClient conexao_Consulta = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                // If filling the UF list throws, none of the catalogues is loaded and the catch
                // reports that exception instead.
                BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Carregar_UF(comboBoxEdit_UF, conexao_Consulta, true);

                // Listar returns its error instead of throwing, which is why each later step first
                // tests objErro. The out list is what Montar_Listas filters afterwards.
                System.Exception objErro = BriveVan.Negocios.Comum.Veiculo.Veiculos_Tipos.Listar(false, out myTipos, conexao_Consulta);
                // Each list loads only if the previous one succeeded. The first error is thrown
                // into the catch below and reported, and the form still opens.
                if (objErro == null) objErro = BriveVan.Negocios.Comum.Veiculo.Veiculos_Marcas.Listar(false, out myMarcas, conexao_Consulta);
                if (objErro == null) objErro = BriveVan.Negocios.Comum.Veiculo.Veiculos_Combustiveis.Listar(false, out myCombustiveis, conexao_Consulta);
                if (objErro != null) throw objErro;
            }
            catch (Exception erro)
            {
                Util.Erros.Processar_Erro(erro);
            }
            finally
            {
                if (conexao_Consulta.Estado_Conexao == ConnectionState.Open) conexao_Consulta.Fechar();
            }
            // With zero IDs and an empty fuel list, only active types, brands and fuels are
            // offered for a new record.
            Montar_Listas(0, 0, new List<int>());

            
            // Validation also runs once here, with false, and again at the end of Carregar with
            // the loaded values in place.
            caltarixValidacao.CALTARIX_Adicionar_Controle(textEdit_Nome, "");
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
            // The posse handler is also attached after its initial index, so the dependent states
            // are set once here.
            Ajustar_Unidade();
            Ajustar_Posse();
            Ajustar_Placa();
            // Binding the empty lists now leaves Remover_Leitura, Encerrar_Uso and Remover_Uso
            // disabled for a new record, because Gerenciar_Botoes requires a non-empty list.
            Atualizar_Grid_Leituras();
            Atualizar_Grid_Uso();
        }

        
        /// <summary>
        /// Returns false after reporting any error, returned or thrown, from the business load, and
        /// the form keeps its new-record state. On success it fills the editors and both lists from
        /// the loaded record and returns true. Exceptions raised while the fields are filled are
        /// not caught here.
        /// </summary>
        public bool Carregar()
        {
            System.Exception objErro = null;
            BriveVan.Negocios.Comum.Veiculo.Veiculos.Veiculo objVeiculo = null;
            // A thrown exception is folded into objErro, so both kinds of failure take the same
            // report-and-return path.
            try { objErro = BriveVan.Negocios.Comum.Veiculo.Veiculos.Carregar(ID, out objVeiculo); }
            catch (Exception erro) { objErro = erro; }
            if (objErro != null)
            {
                Util.Erros.Processar_Erro(objErro);
                return false;
            }

            // The flag is reset in finally, so an exception while filling fields cannot leave
            // Tipo_Alterado muted.
            myCarregando = true;
            try
            {
                // This runs before the lookups get their values. It keeps the record's own type,
                // brand and fuels in the lists even if they are now inactive, so the stored values
                // still match an item.
                Montar_Listas(objVeiculo.Tipo_ID, objVeiculo.Marca_ID, objVeiculo.Combustiveis);
                // Codigo is only displayed. It is read-only and skipped by Tab in the layout code,
                // and Salvar never reads it back.
                textEdit_Codigo.Text = objVeiculo.Codigo;
                textEdit_Nome.Text = objVeiculo.Nome;
                checkEdit_Inativo.Checked = objVeiculo.Inativo;
                // An ID of zero or less means no value, and the lookup shows empty. Chave_LookUp
                // turns empty back into 0 on save.
                lookUpEdit_Tipo.EditValue = objVeiculo.Tipo_ID > 0 ? (object)objVeiculo.Tipo_ID : null;
                lookUpEdit_Marca.EditValue = objVeiculo.Marca_ID > 0 ? (object)objVeiculo.Marca_ID : null;
                textEdit_Modelo.Text = objVeiculo.Modelo;
                textEdit_Cor.Text = objVeiculo.Cor;
                // A year of 0 shows as an empty field. Salvar reads an empty field back as 0, so
                // the value round-trips.
                textEdit_Ano_Fabricacao.EditValue = objVeiculo.Ano_Fabricacao > 0 ? (object)objVeiculo.Ano_Fabricacao : null;
                textEdit_Ano_Modelo.EditValue = objVeiculo.Ano_Modelo > 0 ? (object)objVeiculo.Ano_Modelo : null;
                // Index 0 is "KM" and index 1 is "Horas". Tipo_Alterado casts Unidade_Medicao
                // straight to an index, so the enum values must follow this item order.
                comboBoxEdit_Medicao.SelectedIndex = objVeiculo.Unidade == BriveVan.Negocios.Comum.Veiculo.Unidade_Medicao.Horas ? 1 : 0;
                // Capacity uses the same rule as the years: 0 or less shows as empty and is read
                // back as 0.
                textEdit_Capacidade.EditValue = objVeiculo.Capacidade_KG > 0 ? (object)objVeiculo.Capacidade_KG : null;
                textEdit_Placa.Text = objVeiculo.Placa;
                // The stored UF string selects the matching item in the list loaded during setup.
                BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Posicionar_Item(comboBoxEdit_UF, objVeiculo.UF);
                textEdit_Renavam.Text = objVeiculo.Renavam;
                textEdit_Chassi.Text = objVeiculo.Chassi;
                // The checked items are given as IDs joined by the separator plus a space. For
                // example, fuels 3 and 7 with ',' give "3, 7". This matches the string IDs added
                // in Montar_Listas.
                checkedComboBoxEdit_Combustiveis.SetEditValue(string.Join(string.Format("{0} ", checkedComboBoxEdit_Combustiveis.Properties.SeparatorChar), objVeiculo.Combustiveis.Select(c => c.ToString())));
                // The ID goes into myCentro_Custo_ID, which Salvar sends. The name placed in the
                // editor is for display only and is never read back.
                Definir_Centro_Custo(objVeiculo.Centro_Custo_ID, objVeiculo.Centro_Custo_Nome);
                memoEdit_Observacoes.Text = objVeiculo.Observacoes;
                // Item order Próprio, Locado, Comodato must match Tipo_Posse values 0, 1 and 2.
                // Salvar casts the index back, and Math.Max maps a missing selection (-1) to 0.
                comboBoxEdit_Posse.SelectedIndex = (int)objVeiculo.Posse;
                // Definir_Fornecedor opens its own connection to load the supplier by ID. The
                // rental dates below are filled whatever posse was just selected.
                Definir_Fornecedor(objVeiculo.Locador_ID);
                Definir_Data(dateEdit_Locacao_Inicio, objVeiculo.Locacao_Inicio);
                Definir_Data(dateEdit_Locacao_Fim, objVeiculo.Locacao_Fim);
                Definir_Data(dateEdit_Frota_Entrada, objVeiculo.Frota_Entrada);
                Definir_Data(dateEdit_Frota_Saida, objVeiculo.Frota_Saida);
                // The record's own lists are taken over as they are, and the grids are rebuilt
                // from them only after the flag is cleared.
                myUsos = objVeiculo.Usos;
                myUsos_Removidos.Clear();
                myLeituras = objVeiculo.Leituras;
                myLeituras_Removidas.Clear();
            }
            finally
            {
                myCarregando = false;
            }

            // These run after myCarregando is cleared. The type was set before the plate text
            // during loading, so Ajustar_Placa must see the loaded plate. Ajustar_Unidade and
            // Ajustar_Posse cover the case where SelectedIndex did not change and raised no event.
            Ajustar_Unidade();
            Ajustar_Posse();
            Ajustar_Placa();
            Atualizar_Grid_Uso();
            Atualizar_Grid_Leituras();
            // Validation runs again against the loaded values before the method reports success.
            caltarixValidacao.CALTARIX_Executar_Validacao(false);
            return true;
        }

        
        /// <summary>
        /// Binds a lookup to the ID and Nome shape shared by types and brands. Each call appends
        /// another Nome column, so each editor should pass through here only once.
        /// </summary>
        private void Ajustar_LookUp(LookUpEdit objLookUp)
        {
            objLookUp.Properties.DisplayMember = "Nome";
            objLookUp.Properties.ValueMember = "ID";
            objLookUp.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] { new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Nome") });
            objLookUp.Properties.ShowHeader = false;
            objLookUp.Properties.NullText = string.Empty;
        }

        
        /// <summary>
        /// Rebuilds the data sources of both lookups and the fuel items from the cached catalogues.
        /// The arguments name the entries to keep even when they are inactive. For example, an
        /// inactive brand with ID 5 is offered only when iMarca_ID is 5, so on a new record it
        /// never appears.
        /// </summary>
        private void Montar_Listas(int iTipo_ID, int iMarca_ID, List<int> listCombustiveis_IDs)
        {
            // An inactive entry stays only if it is the current one. Lists are ordered by name.
            lookUpEdit_Tipo.Properties.DataSource = myTipos.Where(t => t.Inativo == false || t.ID == iTipo_ID).OrderBy(t => t.Nome).ToList();
            lookUpEdit_Marca.Properties.DataSource = myMarcas.Where(m => m.Inativo == false || m.ID == iMarca_ID).OrderBy(m => m.Nome).ToList();

            // BeginUpdate and EndUpdate wrap the clear and the re-add so the item list refreshes
            // once instead of for each item.
            checkedComboBoxEdit_Combustiveis.Properties.BeginUpdate();
            checkedComboBoxEdit_Combustiveis.Properties.Items.Clear();
            foreach (BriveVan.Negocios.Comum.Veiculo.Veiculos_Combustiveis.Combustivel combustivel in myCombustiveis.Where(c => c.Inativo == false || listCombustiveis_IDs.Contains(c.ID)).OrderBy(c => c.Nome))
            {
                // The item value is the ID as a string. Combustiveis_Marcados converts it back
                // with Convert.ToInt32.
                checkedComboBoxEdit_Combustiveis.Properties.Items.Add(combustivel.ID.ToString(), combustivel.Nome);
            }
            checkedComboBoxEdit_Combustiveis.Properties.EndUpdate();
        }

        
        /// <summary>
        /// Example: an EditValue of 12 gives 12, and a brand cleared with Delete gives 0. The value
        /// is the ID because Ajustar_LookUp sets ValueMember to ID.
        /// </summary>
        private int Chave_LookUp(LookUpEdit objLookUp)
        {
            // Null and DBNull both mean no selection and give 0, the same "none" value Carregar
            // uses.
            return (objLookUp.EditValue != null && objLookUp.EditValue != DBNull.Value) ? Convert.ToInt32(objLookUp.EditValue) : 0;
        }

        
        /// <summary>
        /// Reads the check state item by item instead of parsing the editor text. The IDs come back
        /// in display order, which is by name, and unchecked or indeterminate items are skipped.
        /// </summary>
        private List<int> Combustiveis_Marcados()
        {
            List<int> iIDs = new List<int>();
            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in checkedComboBoxEdit_Combustiveis.Properties.Items)
            {
                if (item.CheckState == System.Windows.Forms.CheckState.Checked) iIDs.Add(Convert.ToInt32(item.Value));
            }
            return iIDs;
        }

        
        /// <summary>
        /// Example: choosing a type whose Unidade is Horas sets the unit combo to index 1, and that
        /// combo's handler then updates the captions through Ajustar_Unidade. A type ID not found
        /// in myTipos leaves the unit as it was.
        /// </summary>
        private void Tipo_Alterado()
        {
            // While Carregar fills the form, setting the type must not overwrite the saved
            // measuring unit with the type's default. Ajustar_Placa still runs because it only
            // toggles enabled state.
            if (myCarregando == false)
            {
                BriveVan.Negocios.Comum.Veiculo.Veiculos_Tipos.Tipo objTipo = myTipos.FirstOrDefault(t => t.ID == Chave_LookUp(lookUpEdit_Tipo));
                if (objTipo != null) comboBoxEdit_Medicao.SelectedIndex = (int)objTipo.Unidade;
            }
            Ajustar_Placa();
        }

        /// <summary>
        /// Runs after a type change, at the end of setup and after loading, so the enabled state
        /// reflects the plate text as it stood at that moment.
        /// </summary>
        private void Ajustar_Placa()
        {
            BriveVan.Negocios.Comum.Veiculo.Veiculos_Tipos.Tipo objTipo = myTipos.FirstOrDefault(t => t.ID == Chave_LookUp(lookUpEdit_Tipo));
            // The plate and UF stay editable when no type is chosen, when the type is plated, or
            // when a plate is already filled in. A vehicle whose type changes to an unplated one
            // can still have its existing plate edited.
            bool visivel = objTipo == null || objTipo.Emplacado || textEdit_Placa.Text.Trim() != string.Empty;
            textEdit_Placa.Enabled = visivel;
            comboBoxEdit_UF.Enabled = visivel;
        }

        /// <summary>
        /// Any index other than 1, including -1 for no selection, counts as KM, and that is the
        /// value Salvar stores.
        /// </summary>
        private Unidade_Medicao Unidade_Escolhida()
        {
            return comboBoxEdit_Medicao.SelectedIndex == 1 ? Unidade_Medicao.Horas : Unidade_Medicao.KM;
        }

        
        /// <summary>
        /// Called from the unit combo's handler, from setup and after loading, so the reading
        /// caption and grid header always name the selected unit.
        /// </summary>
        private void Ajustar_Unidade()
        {
            // Only the captions change. Leitura_KM.KM holds the reading in either unit.
            string sUnidade = Unidade_Escolhida() == Unidade_Medicao.Horas ? "Horas" : "KM";
            layoutControlItem_Leitura.Text = sUnidade + ":";
            gridColumn_Leitura_KM.Caption = sUnidade;
        }

        
        /// <summary>
        /// Example: Locado (1) or Comodato (2) enable the supplier and both rental dates, and
        /// Próprio (0) disables them. The fleet entry and exit dates are never touched here.
        /// </summary>
        private void Ajustar_Posse()
        {
            // Any posse other than index 0 enables the supplier and rental dates. Disabled fields
            // keep their values, and Salvar reads them regardless of posse.
            bool emLocacao = comboBoxEdit_Posse.SelectedIndex != 0;
            caltarixFiltro_Fornecedor.Enabled = emLocacao;
            dateEdit_Locacao_Inicio.Enabled = emLocacao;
            dateEdit_Locacao_Fim.Enabled = emLocacao;
        }

        
        /// <summary>
        /// When the dialog call returns false or yields no item, the cost centre already selected
        /// stays as it is.
        /// </summary>
        private void Buscar_Centro_Custo()
        {
            BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios classFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
            BriveVan.Objetos.clsCentro_Custo_Receita objCentro_Custo;
            if (classFormularios.CALTARIX_Exibir_Buscar_Centro_Custo_Receita(out objCentro_Custo) == false || objCentro_Custo == null) return;
            Definir_Centro_Custo(objCentro_Custo.ID, objCentro_Custo.Nome);
        }

        
        /// <summary>
        /// The name is trimmed for display, but the ID is stored exactly as given apart from null
        /// becoming empty.
        /// </summary>
        private void Definir_Centro_Custo(string sID, string sNome)
        {
            myCentro_Custo_ID = sID ?? string.Empty;
            // The name is shown only when there is an ID. An empty or null ID clears both the
            // field and the stored ID.
            buttonEdit_Centro_Custo.Text = myCentro_Custo_ID == string.Empty ? string.Empty : (sNome ?? string.Empty).Trim();
        }

        
        /// <summary>
        /// Loads the supplier through a persistence object tied to the current session and hands it
        /// to the picker only when the load by ID returns true.
        /// </summary>
        private void Definir_Fornecedor(string sID)
        {
            // The supplier is cleared first, so an empty ID or a failed lookup leaves nothing
            // selected. Nothing is caught here, so an exception reaches the caller after the
            // connection is closed.
            caltarixFiltro_Fornecedor.CALTARIX_Fornecedor = null;
            if ((sID ?? string.Empty).Trim() == string.Empty) return;

            CALTARIX.ConexaoSqlClient conexao_Consulta = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                BriveVan.Objetos.clsFornecedor objFornecedor = new BriveVan.Objetos.clsFornecedor(Util.Sessao.Sessao_Atual, conexao_Consulta);
                // The ID is trimmed before the load, and Salvar trims the ID it reads back from
                // the picker as well.
                objFornecedor.ID = sID.Trim();
                if (objFornecedor.Carregar_Para_Persistencia(BriveVan.Objetos.ClasseBase.eCarregar_Persistencia_Por.ID)) caltarixFiltro_Fornecedor.CALTARIX_Fornecedor = objFornecedor;
            }
            finally
            {
                if (conexao_Consulta.Estado_Conexao == ConnectionState.Open) conexao_Consulta.Fechar();
            }
        }

        
        private void Definir_Data(DevExpress.XtraEditors.DateEdit objData, System.DateTime dtData)
        {
            // DateTime.MinValue is the "no date" value in both directions. Pegar_Data returns it
            // for an empty editor.
            if (dtData == System.DateTime.MinValue) { objData.EditValue = null; }
            else { objData.DateTime = dtData; }
        }

        
        private System.DateTime Pegar_Data(DevExpress.XtraEditors.DateEdit objData)
        {
            // Only the date part is kept, so a time picked in the editor never reaches the record.
            return objData.EditValue != null ? objData.DateTime.Date : System.DateTime.MinValue;
        }

        /// <summary>
        /// The new use starts today and is handed to the dialog together with the current list,
        /// with false as the third argument where Encerrar_Uso passes true. If the dialog does not
        /// return OK, the object is dropped and myUsos is unchanged.
        /// </summary>
        private void Incluir_Uso()
        {
            BriveVan.Negocios.Comum.Veiculo.Veiculos.Uso_Colaborador objUso = new BriveVan.Negocios.Comum.Veiculo.Veiculos.Uso_Colaborador { Inicio = System.DateTime.Today };
            // The using block disposes the dialog before the list changes, on both the OK path and
            // the early return.
            using (frmVeiculo_Uso frm = new frmVeiculo_Uso())
            {
                frm.Carregar(objUso, myUsos, false);
                if (frm.ShowDialog(this) != DialogResult.OK) return;
            }
            // The use is added only after the dialog returns OK. Its grid position comes from the
            // re-sort in Atualizar_Grid_Uso.
            myUsos.Add(objUso);
            Atualizar_Grid_Uso();
        }

        /// <summary>
        /// Works on the object already in myUsos, so nothing is added or removed. After OK the grid
        /// is rebuilt, which also re-sorts the row if its start date was changed in the dialog.
        /// </summary>
        private void Encerrar_Uso()
        {
            BriveVan.Negocios.Comum.Veiculo.Veiculos.Uso_Colaborador objUso = Uso_Selecionado();
            if (objUso == null) return;
            using (frmVeiculo_Uso frm = new frmVeiculo_Uso())
            {
                frm.Carregar(objUso, myUsos, true);
                if (frm.ShowDialog(this) != DialogResult.OK) return;
            }
            Atualizar_Grid_Uso();
        }

        /// <summary>
        /// The refresh after removal re-sorts and renumbers Indice, so the remaining rows point at
        /// their new positions.
        /// </summary>
        private void Remover_Uso()
        {
            BriveVan.Negocios.Comum.Veiculo.Veiculos.Uso_Colaborador objUso = Uso_Selecionado();
            if (objUso == null) return;
            // Uses with ID 0 exist only in this form, so only positive IDs go to the removal list
            // sent with the save.
            if (objUso.ID > 0) myUsos_Removidos.Add(objUso.ID);
            myUsos.Remove(objUso);
            Atualizar_Grid_Uso();
        }

        /// <summary>
        /// Returns null when no row is focused, when the row has no index, or when the index falls
        /// outside myUsos, and each caller then simply returns.
        /// </summary>
        private BriveVan.Negocios.Comum.Veiculo.Veiculos.Uso_Colaborador Uso_Selecionado()
        {
            if (gridView_Uso.FocusedRowHandle < 0) return null;
            // "Indice" is a DataTable column with no grid column. It is read from the row data,
            // not from a visible cell.
            object oIndice = gridView_Uso.GetFocusedRowCellValue("Indice");
            if (oIndice == null || oIndice == DBNull.Value) return null;
            int iIndice = Convert.ToInt32(oIndice);
            // The index comes from the current DataTable, and the range check stops a lookup past
            // the list's end.
            return (iIndice >= 0 && iIndice < myUsos.Count) ? myUsos[iIndice] : null;
        }

        
        /// <summary>
        /// Example: uses starting on 10/03 and 02/01 become rows 0 and 1, in that order. Two uses
        /// starting on the same day are ordered by collaborator name.
        /// </summary>
        private void Atualizar_Grid_Uso()
        {
            // The grid's hidden "Indice" column is a position in this freshly sorted list, not a
            // record ID. Uso_Selecionado maps the focused row back through it. Any change to
            // myUsos must be followed by this method, or the indices point at the wrong entries.
            myUsos = myUsos
                .OrderByDescending(u => u.Inicio)
                .ThenBy(u => u.Colaborador_Nome)
                .ToList();

            DataTable dt = new DataTable();
            dt.Columns.Add("Indice", typeof(int));
            dt.Columns.Add("Colaborador", typeof(string));
            dt.Columns.Add("Inicio", typeof(System.DateTime));
            dt.Columns.Add("Fim", typeof(System.DateTime));

            // Names are trimmed only in the table, and the objects in myUsos keep their original
            // text.
            for (int i = 0; i < myUsos.Count; i++)
            {
                // An open use has Fim equal to DateTime.MinValue and shows a blank end cell.
                dt.Rows.Add(i,
                    myUsos[i].Colaborador_Nome.Trim(),
                    myUsos[i].Inicio,
                    myUsos[i].Fim == System.DateTime.MinValue ? (object)DBNull.Value : myUsos[i].Fim);
            }

            // Gerenciar_Botoes runs after binding, so the button states match the new row count.
            gridControl_Uso.DataSource = dt;
            Gerenciar_Botoes();
        }

        
        /// <summary>
        /// Reads the value, rejects anything above int.MaxValue, builds the reading and has the
        /// business layer validate it against the current list and unit before it is added.
        /// Example: 45,300 entered with today's date becomes a reading with KM 45300 dated today.
        /// </summary>
        private void Adicionar_Leitura()
        {
            // Salvar reads the other numeric fields with the same fallback of 0, so an empty field
            // is passed on as a reading of 0.
            decimal dLeitura = textEdit_Leitura.CALTARIX_ToDecimal(0);
            // KM is an int, so larger values are refused before conversion. The fraction is
            // dropped afterwards, so 1234.9 is stored as 1234.
            if (dLeitura > int.MaxValue)
            {
                Util.Mensagem.Exibir_Informacao("O valor informado é maior que o aceito.");
                return;
            }

            // An empty date editor gives DateTime.MinValue, and Validar_Leitura decides whether
            // that is accepted.
            BriveVan.Negocios.Comum.Veiculo.Veiculos.Leitura_KM objLeitura = new BriveVan.Negocios.Comum.Veiculo.Veiculos.Leitura_KM
            {
                Data = dateEdit_Data_Leitura.EditValue == null ? System.DateTime.MinValue : dateEdit_Data_Leitura.DateTime.Date,
                KM = Convert.ToInt32(Math.Truncate(dLeitura))
            };

            // The new reading is checked against the readings already in the list and the chosen
            // unit before it is added. On error the list stays unchanged.
            System.Exception objErro = BriveVan.Negocios.Comum.Veiculo.Veiculos.Validar_Leitura(objLeitura, myLeituras, Unidade_Escolhida());
            if (objErro != null) { Util.Erros.Processar_Erro(objErro); return; }

            myLeituras.Add(objLeitura);
            Atualizar_Grid_Leituras();
            // After a successful add the value resets to 0 and focus returns to it for the next
            // entry. The date is left as it was.
            textEdit_Leitura.EditValue = 0;
            textEdit_Leitura.Focus();
        }

        /// <summary>
        /// Uses the same guards as Uso_Selecionado, written inline: no focus, no index, or an index
        /// outside myLeituras makes the call do nothing.
        /// </summary>
        private void Remover_Leitura()
        {
            if (gridView_Leituras.FocusedRowHandle < 0) return;
            object oIndice = gridView_Leituras.GetFocusedRowCellValue("Indice");
            if (oIndice == null || oIndice == DBNull.Value) return;
            int iIndice = Convert.ToInt32(oIndice);
            if (iIndice < 0 || iIndice >= myLeituras.Count) return;

            BriveVan.Negocios.Comum.Veiculo.Veiculos.Leitura_KM objLeitura = myLeituras[iIndice];
            // Only readings that already have an ID are queued for deletion. Readings added in
            // this session are simply dropped from the list.
            if (objLeitura.ID != string.Empty) myLeituras_Removidas.Add(objLeitura.ID);
            // Removing by position works only because the list order still matches the table built
            // in the last refresh.
            myLeituras.RemoveAt(iIndice);
            Atualizar_Grid_Leituras();
        }

        
        /// <summary>
        /// Example: readings of 05/06 at 1,200 and 05/06 at 1,350 show 1,350 first, and any reading
        /// with an earlier date comes after both.
        /// </summary>
        private void Atualizar_Grid_Leituras()
        {
            
            // Same contract as the use grid. Rows are ordered newest date first, and by higher
            // reading within a day. Remover_Leitura deletes myLeituras[Indice], so the list order
            // and the DataTable must be rebuilt together.
            myLeituras = myLeituras
                .OrderByDescending(l => l.Data)
                .ThenByDescending(l => l.KM)
                .ToList();

            DataTable dt = new DataTable();
            dt.Columns.Add("Indice", typeof(int));
            dt.Columns.Add("Data", typeof(System.DateTime));
            dt.Columns.Add("KM", typeof(int));
            dt.Columns.Add("Usuario", typeof(string));
            dt.Columns.Add("Origem", typeof(string));

            for (int i = 0; i < myLeituras.Count; i++)
            {
                // Origem is nullable. Its ToString text fills the column, or an empty string when
                // it has no value, and the user name is trimmed only for display.
                dt.Rows.Add(i,
                    myLeituras[i].Data,
                    myLeituras[i].KM,
                    myLeituras[i].Usuario_Nome.Trim(),
                    myLeituras[i].Origem.HasValue ? myLeituras[i].Origem.Value.ToString() : string.Empty);
            }

            gridControl_Leituras.DataSource = dt;
            Gerenciar_Botoes();
        }

        
        /// <summary>
        /// Encerrar and Remover for uses share one condition. Incluir and Adicionar are never
        /// disabled by this method.
        /// </summary>
        private void Gerenciar_Botoes()
        {
            // A focused row handle alone is not enough, because an empty grid can keep a handle.
            // The list must also be non-empty.
            simpleButton_Remover_Leitura.Enabled = gridView_Leituras.FocusedRowHandle >= 0 && myLeituras.Count > 0;
            simpleButton_Encerrar_Uso.Enabled = gridView_Uso.FocusedRowHandle >= 0 && myUsos.Count > 0;
            simpleButton_Remover_Uso.Enabled = simpleButton_Encerrar_Uso.Enabled;
        }

        /// <summary>
        /// Builds a complete Veiculo from the editors and the in-memory lists, sends it in one
        /// business call and closes with OK on success. On failure the form stays open with every
        /// edit and pending removal intact, so the user can try again.
        /// </summary>
        private void Salvar()
        {
            // If validation fails, the form stays open and nothing is sent.
            if (caltarixValidacao.CALTARIX_Executar_Validacao() == false) return;

            CALTARIX.Dicionario objUF = comboBoxEdit_UF.CALTARIX_Pegar_Item();
            // An item keyed "-1" is saved as an empty UF.
            string sUF = (objUF == null || objUF.Chave == "-1") ? string.Empty : objUF.Chave;

            // Every field is read back whatever tab it is on and whether or not it is enabled, so
            // a disabled plate or UF still contributes its text. Tipo_ID and Marca_ID go through
            // Chave_LookUp, so an empty lookup is sent as 0.
            BriveVan.Negocios.Comum.Veiculo.Veiculos.Veiculo objVeiculo = new BriveVan.Negocios.Comum.Veiculo.Veiculos.Veiculo
            {
                ID = ID,
                Nome = textEdit_Nome.Text,
                Placa = textEdit_Placa.Text,
                UF = sUF,
                Observacoes = memoEdit_Observacoes.Text,
                Centro_Custo_ID = myCentro_Custo_ID,
                Inativo = checkEdit_Inativo.Checked,
                Leituras = myLeituras,
                Leituras_Removidas = myLeituras_Removidas,
                Gravar_Campos_V6 = true,
                Tipo_ID = Chave_LookUp(lookUpEdit_Tipo),
                Marca_ID = Chave_LookUp(lookUpEdit_Marca),
                Modelo = textEdit_Modelo.Text,
                Ano_Fabricacao = textEdit_Ano_Fabricacao.CALTARIX_ToInt32(0),
                Ano_Modelo = textEdit_Ano_Modelo.CALTARIX_ToInt32(0),
                Cor = textEdit_Cor.Text,
                Renavam = textEdit_Renavam.Text,
                Chassi = textEdit_Chassi.Text,
                Unidade = Unidade_Escolhida(),
                Capacidade_KG = textEdit_Capacidade.CALTARIX_ToInt32(0),
                Combustiveis = Combustiveis_Marcados(),
                Posse = (BriveVan.Negocios.Comum.Veiculo.Veiculos.Tipo_Posse)Math.Max(0, comboBoxEdit_Posse.SelectedIndex),
                Locador_ID = caltarixFiltro_Fornecedor.CALTARIX_Fornecedor == null ? string.Empty : caltarixFiltro_Fornecedor.CALTARIX_Fornecedor.ID.Trim(),
                Locacao_Inicio = Pegar_Data(dateEdit_Locacao_Inicio),
                Locacao_Fim = Pegar_Data(dateEdit_Locacao_Fim),
                Frota_Entrada = Pegar_Data(dateEdit_Frota_Entrada),
                Frota_Saida = Pegar_Data(dateEdit_Frota_Saida),
                Usos = myUsos,
                Usos_Removidos = myUsos_Removidos
            };

            System.Exception objErro = null;
            // The busy state ends in finally even if Salvar throws. The exception is handled
            // through the same error path.
            this.CALTARIX_Trabalho_Iniciar();
            try { objErro = BriveVan.Negocios.Comum.Veiculo.Veiculos.Salvar(objVeiculo); }
            catch (Exception erro) { objErro = erro; }
            finally { this.CALTARIX_Trabalho_Descansar(); }

            // On error the form stays open and ID keeps the value it had before the attempt.
            if (objErro != null) { Util.Erros.Processar_Erro(objErro); return; }
            // The ID is read back from the saved object, so the caller sees the value Salvar left
            // there, and the form closes with OK.
            ID = objVeiculo.ID;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Releases the component container, which holds the validator, before the base form
        /// disposes itself and its controls.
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
        /// Lays out four tabs, Geral, Posse e Frota, Uso and Leituras, below a top band with the
        /// code, the inactive flag and the name. Grid columns bind by FieldName to the DataTable
        /// columns built in Atualizar_Grid_Uso and Atualizar_Grid_Leituras, so renaming a table
        /// column there means renaming the FieldName here too. The KM column caption set here is
        /// overwritten by Ajustar_Unidade.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmVeiculo));
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_Inativo = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.lookUpEdit_Tipo = new DevExpress.XtraEditors.LookUpEdit();
            this.lookUpEdit_Marca = new DevExpress.XtraEditors.LookUpEdit();
            this.textEdit_Modelo = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Cor = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Ano_Fabricacao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Ano_Modelo = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Medicao = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Capacidade = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Placa = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_UF = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Renavam = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Chassi = new DevExpress.XtraEditors.TextEdit();
            this.checkedComboBoxEdit_Combustiveis = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.buttonEdit_Centro_Custo = new DevExpress.XtraEditors.ButtonEdit();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.comboBoxEdit_Posse = new DevExpress.XtraEditors.ComboBoxEdit();
            this.caltarixFiltro_Fornecedor = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Fornecedor_Persistencia_Single();
            this.dateEdit_Locacao_Inicio = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_Locacao_Fim = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_Frota_Entrada = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_Frota_Saida = new DevExpress.XtraEditors.DateEdit();
            this.simpleButton_Incluir_Uso = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Encerrar_Uso = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Remover_Uso = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Uso = new DevExpress.XtraGrid.GridControl();
            this.gridView_Uso = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Uso_Colaborador = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Uso_Inicio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Uso_Fim = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dateEdit_Data_Leitura = new DevExpress.XtraEditors.DateEdit();
            this.textEdit_Leitura = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Adicionar_Leitura = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Leituras = new DevExpress.XtraGrid.GridControl();
            this.gridView_Leituras = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Leitura_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Leitura_KM = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Leitura_Usuario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Leitura_Origem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButton_Remover_Leitura = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Codigo = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Codigo = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Inativo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Nome = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabbedControlGroup_Abas = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup_Geral = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Tipo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Marca = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Modelo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Ano_Fabricacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Ano_Modelo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Medicao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Capacidade = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Placa = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_UF = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Renavam = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Chassi = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Combustiveis = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Centro_Custo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Observacoes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Posse = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Posse = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Posse = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Fornecedor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Locacao_Inicio = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Locacao_Fim = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Frota_Entrada = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Frota_Saida = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Frota = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup_Uso = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Incluir_Uso = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Encerrar_Uso = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Remover_Uso = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Uso = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Uso = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Leituras = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Data_Leitura = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Leitura = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Adicionar_Leitura = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Leitura = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Leituras = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Remover_Leitura = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Remover_Leitura = new DevExpress.XtraLayout.EmptySpaceItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Inativo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_Tipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_Marca.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Modelo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ano_Fabricacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ano_Modelo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Medicao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Capacidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Placa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Renavam.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Chassi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEdit_Combustiveis.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Centro_Custo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Posse.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Locacao_Inicio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Locacao_Inicio.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Locacao_Fim.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Locacao_Fim.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Frota_Entrada.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Frota_Entrada.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Frota_Saida.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Frota_Saida.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Uso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Uso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Leitura.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Leitura.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Leitura.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Leituras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Leituras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Codigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inativo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup_Abas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Geral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Marca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Modelo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ano_Fabricacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ano_Modelo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Medicao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Capacidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Placa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_UF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Renavam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Chassi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Combustiveis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Centro_Custo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Posse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Posse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Posse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fornecedor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Locacao_Inicio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Locacao_Fim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Frota_Entrada)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Frota_Saida)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Frota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Uso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Incluir_Uso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Encerrar_Uso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Remover_Uso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Uso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Uso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Leituras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Leitura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Leitura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Adicionar_Leitura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Leitura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Leituras)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Remover_Leitura)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Remover_Leitura)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.textEdit_Codigo);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Inativo);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Nome);
            this.layoutControl_Principal.Controls.Add(this.lookUpEdit_Tipo);
            this.layoutControl_Principal.Controls.Add(this.lookUpEdit_Marca);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Modelo);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Cor);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Ano_Fabricacao);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Ano_Modelo);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Medicao);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Capacidade);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Placa);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_UF);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Renavam);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Chassi);
            this.layoutControl_Principal.Controls.Add(this.checkedComboBoxEdit_Combustiveis);
            this.layoutControl_Principal.Controls.Add(this.buttonEdit_Centro_Custo);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Observacoes);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Posse);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Fornecedor);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_Locacao_Inicio);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_Locacao_Fim);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_Frota_Entrada);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_Frota_Saida);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Incluir_Uso);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Encerrar_Uso);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Remover_Uso);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Uso);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_Data_Leitura);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Leitura);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Adicionar_Leitura);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Leituras);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Remover_Leitura);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(811, 284, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(760, 520);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // textEdit_Codigo
            // 
            this.textEdit_Codigo.Location = new System.Drawing.Point(100, 4);
            this.textEdit_Codigo.Name = "textEdit_Codigo";
            this.textEdit_Codigo.Properties.NullText = "(gerado ao gravar)";
            this.textEdit_Codigo.Properties.ReadOnly = true;
            this.textEdit_Codigo.Size = new System.Drawing.Size(100, 20);
            this.textEdit_Codigo.StyleController = this.layoutControl_Principal;
            this.textEdit_Codigo.TabIndex = 32;
            this.textEdit_Codigo.TabStop = false;
            // 
            // checkEdit_Inativo
            // 
            this.checkEdit_Inativo.Location = new System.Drawing.Point(670, 4);
            this.checkEdit_Inativo.Name = "checkEdit_Inativo";
            this.checkEdit_Inativo.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.checkEdit_Inativo.Properties.Appearance.Options.UseForeColor = true;
            this.checkEdit_Inativo.Properties.Caption = "Inativo";
            this.checkEdit_Inativo.Size = new System.Drawing.Size(86, 20);
            this.checkEdit_Inativo.StyleController = this.layoutControl_Principal;
            this.checkEdit_Inativo.TabIndex = 0;
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Location = new System.Drawing.Point(100, 28);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Size = new System.Drawing.Size(656, 20);
            this.textEdit_Nome.StyleController = this.layoutControl_Principal;
            this.textEdit_Nome.TabIndex = 1;
            // 
            // lookUpEdit_Tipo
            // 
            this.lookUpEdit_Tipo.Location = new System.Drawing.Point(112, 90);
            this.lookUpEdit_Tipo.Name = "lookUpEdit_Tipo";
            this.lookUpEdit_Tipo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEdit_Tipo.Size = new System.Drawing.Size(266, 20);
            this.lookUpEdit_Tipo.StyleController = this.layoutControl_Principal;
            this.lookUpEdit_Tipo.TabIndex = 2;
            // 
            // lookUpEdit_Marca
            // 
            this.lookUpEdit_Marca.Location = new System.Drawing.Point(447, 90);
            this.lookUpEdit_Marca.Name = "lookUpEdit_Marca";
            this.lookUpEdit_Marca.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.lookUpEdit_Marca.Size = new System.Drawing.Size(297, 20);
            this.lookUpEdit_Marca.StyleController = this.layoutControl_Principal;
            this.lookUpEdit_Marca.TabIndex = 3;
            // 
            // textEdit_Modelo
            // 
            this.textEdit_Modelo.Location = new System.Drawing.Point(112, 114);
            this.textEdit_Modelo.Name = "textEdit_Modelo";
            this.textEdit_Modelo.Size = new System.Drawing.Size(266, 20);
            this.textEdit_Modelo.StyleController = this.layoutControl_Principal;
            this.textEdit_Modelo.TabIndex = 4;
            // 
            // textEdit_Cor
            // 
            this.textEdit_Cor.Location = new System.Drawing.Point(447, 114);
            this.textEdit_Cor.Name = "textEdit_Cor";
            this.textEdit_Cor.Size = new System.Drawing.Size(297, 20);
            this.textEdit_Cor.StyleController = this.layoutControl_Principal;
            this.textEdit_Cor.TabIndex = 5;
            // 
            // textEdit_Ano_Fabricacao
            // 
            this.textEdit_Ano_Fabricacao.Location = new System.Drawing.Point(112, 138);
            this.textEdit_Ano_Fabricacao.Name = "textEdit_Ano_Fabricacao";
            this.textEdit_Ano_Fabricacao.Size = new System.Drawing.Size(83, 20);
            this.textEdit_Ano_Fabricacao.StyleController = this.layoutControl_Principal;
            this.textEdit_Ano_Fabricacao.TabIndex = 6;
            // 
            // textEdit_Ano_Modelo
            // 
            this.textEdit_Ano_Modelo.Location = new System.Drawing.Point(274, 138);
            this.textEdit_Ano_Modelo.Name = "textEdit_Ano_Modelo";
            this.textEdit_Ano_Modelo.Size = new System.Drawing.Size(104, 20);
            this.textEdit_Ano_Modelo.StyleController = this.layoutControl_Principal;
            this.textEdit_Ano_Modelo.TabIndex = 7;
            // 
            // comboBoxEdit_Medicao
            // 
            this.comboBoxEdit_Medicao.Location = new System.Drawing.Point(447, 138);
            this.comboBoxEdit_Medicao.Name = "comboBoxEdit_Medicao";
            this.comboBoxEdit_Medicao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Medicao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Medicao.Size = new System.Drawing.Size(114, 20);
            this.comboBoxEdit_Medicao.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Medicao.TabIndex = 8;
            // 
            // textEdit_Capacidade
            // 
            this.textEdit_Capacidade.Location = new System.Drawing.Point(652, 138);
            this.textEdit_Capacidade.Name = "textEdit_Capacidade";
            this.textEdit_Capacidade.Size = new System.Drawing.Size(92, 20);
            this.textEdit_Capacidade.StyleController = this.layoutControl_Principal;
            this.textEdit_Capacidade.TabIndex = 9;
            // 
            // textEdit_Placa
            // 
            this.textEdit_Placa.Location = new System.Drawing.Point(112, 162);
            this.textEdit_Placa.Name = "textEdit_Placa";
            this.textEdit_Placa.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEdit_Placa.Size = new System.Drawing.Size(83, 20);
            this.textEdit_Placa.StyleController = this.layoutControl_Principal;
            this.textEdit_Placa.TabIndex = 10;
            // 
            // comboBoxEdit_UF
            // 
            this.comboBoxEdit_UF.Location = new System.Drawing.Point(274, 162);
            this.comboBoxEdit_UF.Name = "comboBoxEdit_UF";
            this.comboBoxEdit_UF.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_UF.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_UF.Size = new System.Drawing.Size(104, 20);
            this.comboBoxEdit_UF.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_UF.TabIndex = 11;
            // 
            // textEdit_Renavam
            // 
            this.textEdit_Renavam.Location = new System.Drawing.Point(447, 162);
            this.textEdit_Renavam.Name = "textEdit_Renavam";
            this.textEdit_Renavam.Size = new System.Drawing.Size(297, 20);
            this.textEdit_Renavam.StyleController = this.layoutControl_Principal;
            this.textEdit_Renavam.TabIndex = 12;
            // 
            // textEdit_Chassi
            // 
            this.textEdit_Chassi.Location = new System.Drawing.Point(112, 186);
            this.textEdit_Chassi.Name = "textEdit_Chassi";
            this.textEdit_Chassi.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textEdit_Chassi.Size = new System.Drawing.Size(632, 20);
            this.textEdit_Chassi.StyleController = this.layoutControl_Principal;
            this.textEdit_Chassi.TabIndex = 13;
            // 
            // checkedComboBoxEdit_Combustiveis
            // 
            this.checkedComboBoxEdit_Combustiveis.Location = new System.Drawing.Point(112, 210);
            this.checkedComboBoxEdit_Combustiveis.Name = "checkedComboBoxEdit_Combustiveis";
            this.checkedComboBoxEdit_Combustiveis.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkedComboBoxEdit_Combustiveis.Size = new System.Drawing.Size(632, 20);
            this.checkedComboBoxEdit_Combustiveis.StyleController = this.layoutControl_Principal;
            this.checkedComboBoxEdit_Combustiveis.TabIndex = 14;
            // 
            // buttonEdit_Centro_Custo
            // 
            this.buttonEdit_Centro_Custo.Location = new System.Drawing.Point(112, 234);
            this.buttonEdit_Centro_Custo.Name = "buttonEdit_Centro_Custo";
            this.buttonEdit_Centro_Custo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.buttonEdit_Centro_Custo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.buttonEdit_Centro_Custo.Size = new System.Drawing.Size(632, 20);
            this.buttonEdit_Centro_Custo.StyleController = this.layoutControl_Principal;
            this.buttonEdit_Centro_Custo.TabIndex = 15;
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(16, 274);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(728, 230);
            this.memoEdit_Observacoes.StyleController = this.layoutControl_Principal;
            this.memoEdit_Observacoes.TabIndex = 16;
            // 
            // comboBoxEdit_Posse
            // 
            this.comboBoxEdit_Posse.Location = new System.Drawing.Point(112, 90);
            this.comboBoxEdit_Posse.Name = "comboBoxEdit_Posse";
            this.comboBoxEdit_Posse.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Posse.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Posse.Size = new System.Drawing.Size(266, 20);
            this.comboBoxEdit_Posse.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Posse.TabIndex = 17;
            // 
            // caltarixFiltro_Fornecedor
            // 
            this.caltarixFiltro_Fornecedor.CALTARIX_Fornecedor = null;
            this.caltarixFiltro_Fornecedor.Location = new System.Drawing.Point(112, 114);
            this.caltarixFiltro_Fornecedor.Name = "caltarixFiltro_Fornecedor";
            this.caltarixFiltro_Fornecedor.Size = new System.Drawing.Size(632, 20);
            this.caltarixFiltro_Fornecedor.TabIndex = 18;
            // 
            // dateEdit_Locacao_Inicio
            // 
            this.dateEdit_Locacao_Inicio.EditValue = null;
            this.dateEdit_Locacao_Inicio.Location = new System.Drawing.Point(112, 138);
            this.dateEdit_Locacao_Inicio.Name = "dateEdit_Locacao_Inicio";
            this.dateEdit_Locacao_Inicio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Locacao_Inicio.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Locacao_Inicio.Size = new System.Drawing.Size(266, 20);
            this.dateEdit_Locacao_Inicio.StyleController = this.layoutControl_Principal;
            this.dateEdit_Locacao_Inicio.TabIndex = 19;
            // 
            // dateEdit_Locacao_Fim
            // 
            this.dateEdit_Locacao_Fim.EditValue = null;
            this.dateEdit_Locacao_Fim.Location = new System.Drawing.Point(478, 138);
            this.dateEdit_Locacao_Fim.Name = "dateEdit_Locacao_Fim";
            this.dateEdit_Locacao_Fim.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Locacao_Fim.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Locacao_Fim.Size = new System.Drawing.Size(266, 20);
            this.dateEdit_Locacao_Fim.StyleController = this.layoutControl_Principal;
            this.dateEdit_Locacao_Fim.TabIndex = 20;
            // 
            // dateEdit_Frota_Entrada
            // 
            this.dateEdit_Frota_Entrada.EditValue = null;
            this.dateEdit_Frota_Entrada.Location = new System.Drawing.Point(112, 162);
            this.dateEdit_Frota_Entrada.Name = "dateEdit_Frota_Entrada";
            this.dateEdit_Frota_Entrada.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Frota_Entrada.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Frota_Entrada.Size = new System.Drawing.Size(266, 20);
            this.dateEdit_Frota_Entrada.StyleController = this.layoutControl_Principal;
            this.dateEdit_Frota_Entrada.TabIndex = 21;
            // 
            // dateEdit_Frota_Saida
            // 
            this.dateEdit_Frota_Saida.EditValue = null;
            this.dateEdit_Frota_Saida.Location = new System.Drawing.Point(478, 162);
            this.dateEdit_Frota_Saida.Name = "dateEdit_Frota_Saida";
            this.dateEdit_Frota_Saida.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Frota_Saida.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Frota_Saida.Size = new System.Drawing.Size(266, 20);
            this.dateEdit_Frota_Saida.StyleController = this.layoutControl_Principal;
            this.dateEdit_Frota_Saida.TabIndex = 22;
            // 
            // simpleButton_Incluir_Uso
            // 
            this.simpleButton_Incluir_Uso.Location = new System.Drawing.Point(16, 90);
            this.simpleButton_Incluir_Uso.Name = "simpleButton_Incluir_Uso";
            this.simpleButton_Incluir_Uso.Size = new System.Drawing.Size(96, 22);
            this.simpleButton_Incluir_Uso.StyleController = this.layoutControl_Principal;
            this.simpleButton_Incluir_Uso.TabIndex = 23;
            this.simpleButton_Incluir_Uso.Text = "Incluir";
            // 
            // simpleButton_Encerrar_Uso
            // 
            this.simpleButton_Encerrar_Uso.Location = new System.Drawing.Point(116, 90);
            this.simpleButton_Encerrar_Uso.Name = "simpleButton_Encerrar_Uso";
            this.simpleButton_Encerrar_Uso.Size = new System.Drawing.Size(96, 22);
            this.simpleButton_Encerrar_Uso.StyleController = this.layoutControl_Principal;
            this.simpleButton_Encerrar_Uso.TabIndex = 24;
            this.simpleButton_Encerrar_Uso.Text = "Encerrar";
            // 
            // simpleButton_Remover_Uso
            // 
            this.simpleButton_Remover_Uso.Location = new System.Drawing.Point(216, 90);
            this.simpleButton_Remover_Uso.Name = "simpleButton_Remover_Uso";
            this.simpleButton_Remover_Uso.Size = new System.Drawing.Size(96, 22);
            this.simpleButton_Remover_Uso.StyleController = this.layoutControl_Principal;
            this.simpleButton_Remover_Uso.TabIndex = 25;
            this.simpleButton_Remover_Uso.Text = "Remover";
            // 
            // gridControl_Uso
            // 
            this.gridControl_Uso.Location = new System.Drawing.Point(16, 116);
            this.gridControl_Uso.MainView = this.gridView_Uso;
            this.gridControl_Uso.Name = "gridControl_Uso";
            this.gridControl_Uso.Size = new System.Drawing.Size(728, 388);
            this.gridControl_Uso.TabIndex = 26;
            this.gridControl_Uso.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Uso});
            // 
            // gridView_Uso
            // 
            this.gridView_Uso.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Uso_Colaborador,
            this.gridColumn_Uso_Inicio,
            this.gridColumn_Uso_Fim});
            this.gridView_Uso.GridControl = this.gridControl_Uso;
            this.gridView_Uso.Name = "gridView_Uso";
            // 
            // gridColumn_Uso_Colaborador
            // 
            this.gridColumn_Uso_Colaborador.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Uso_Colaborador.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Uso_Colaborador.Caption = "Colaborador";
            this.gridColumn_Uso_Colaborador.FieldName = "Colaborador";
            this.gridColumn_Uso_Colaborador.Name = "gridColumn_Uso_Colaborador";
            this.gridColumn_Uso_Colaborador.Visible = true;
            this.gridColumn_Uso_Colaborador.VisibleIndex = 0;
            this.gridColumn_Uso_Colaborador.Width = 300;
            // 
            // gridColumn_Uso_Inicio
            // 
            this.gridColumn_Uso_Inicio.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Uso_Inicio.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Uso_Inicio.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Uso_Inicio.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Uso_Inicio.Caption = "Início";
            this.gridColumn_Uso_Inicio.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Uso_Inicio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Uso_Inicio.FieldName = "Inicio";
            this.gridColumn_Uso_Inicio.Name = "gridColumn_Uso_Inicio";
            this.gridColumn_Uso_Inicio.OptionsColumn.FixedWidth = true;
            this.gridColumn_Uso_Inicio.Visible = true;
            this.gridColumn_Uso_Inicio.VisibleIndex = 1;
            this.gridColumn_Uso_Inicio.Width = 100;
            // 
            // gridColumn_Uso_Fim
            // 
            this.gridColumn_Uso_Fim.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Uso_Fim.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Uso_Fim.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Uso_Fim.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Uso_Fim.Caption = "Fim";
            this.gridColumn_Uso_Fim.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Uso_Fim.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Uso_Fim.FieldName = "Fim";
            this.gridColumn_Uso_Fim.Name = "gridColumn_Uso_Fim";
            this.gridColumn_Uso_Fim.OptionsColumn.FixedWidth = true;
            this.gridColumn_Uso_Fim.Visible = true;
            this.gridColumn_Uso_Fim.VisibleIndex = 2;
            this.gridColumn_Uso_Fim.Width = 100;
            // 
            // dateEdit_Data_Leitura
            // 
            this.dateEdit_Data_Leitura.EditValue = null;
            this.dateEdit_Data_Leitura.Location = new System.Drawing.Point(112, 90);
            this.dateEdit_Data_Leitura.Name = "dateEdit_Data_Leitura";
            this.dateEdit_Data_Leitura.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Leitura.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Leitura.Size = new System.Drawing.Size(100, 20);
            this.dateEdit_Data_Leitura.StyleController = this.layoutControl_Principal;
            this.dateEdit_Data_Leitura.TabIndex = 27;
            // 
            // textEdit_Leitura
            // 
            this.textEdit_Leitura.Location = new System.Drawing.Point(312, 90);
            this.textEdit_Leitura.Name = "textEdit_Leitura";
            this.textEdit_Leitura.Size = new System.Drawing.Size(90, 20);
            this.textEdit_Leitura.StyleController = this.layoutControl_Principal;
            this.textEdit_Leitura.TabIndex = 28;
            // 
            // simpleButton_Adicionar_Leitura
            // 
            this.simpleButton_Adicionar_Leitura.Location = new System.Drawing.Point(406, 90);
            this.simpleButton_Adicionar_Leitura.Name = "simpleButton_Adicionar_Leitura";
            this.simpleButton_Adicionar_Leitura.Size = new System.Drawing.Size(96, 22);
            this.simpleButton_Adicionar_Leitura.StyleController = this.layoutControl_Principal;
            this.simpleButton_Adicionar_Leitura.TabIndex = 29;
            this.simpleButton_Adicionar_Leitura.Text = "Adicionar";
            // 
            // gridControl_Leituras
            // 
            this.gridControl_Leituras.Location = new System.Drawing.Point(16, 116);
            this.gridControl_Leituras.MainView = this.gridView_Leituras;
            this.gridControl_Leituras.Name = "gridControl_Leituras";
            this.gridControl_Leituras.Size = new System.Drawing.Size(728, 362);
            this.gridControl_Leituras.TabIndex = 30;
            this.gridControl_Leituras.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Leituras});
            // 
            // gridView_Leituras
            // 
            this.gridView_Leituras.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Leitura_Data,
            this.gridColumn_Leitura_KM,
            this.gridColumn_Leitura_Usuario,
            this.gridColumn_Leitura_Origem});
            this.gridView_Leituras.GridControl = this.gridControl_Leituras;
            this.gridView_Leituras.Name = "gridView_Leituras";
            // 
            // gridColumn_Leitura_Data
            // 
            this.gridColumn_Leitura_Data.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Leitura_Data.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Leitura_Data.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Leitura_Data.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Leitura_Data.Caption = "Data";
            this.gridColumn_Leitura_Data.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Leitura_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Leitura_Data.FieldName = "Data";
            this.gridColumn_Leitura_Data.Name = "gridColumn_Leitura_Data";
            this.gridColumn_Leitura_Data.OptionsColumn.FixedWidth = true;
            this.gridColumn_Leitura_Data.Visible = true;
            this.gridColumn_Leitura_Data.VisibleIndex = 0;
            this.gridColumn_Leitura_Data.Width = 100;
            // 
            // gridColumn_Leitura_KM
            // 
            this.gridColumn_Leitura_KM.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Leitura_KM.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Leitura_KM.Caption = "KM";
            this.gridColumn_Leitura_KM.DisplayFormat.FormatString = "n0";
            this.gridColumn_Leitura_KM.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Leitura_KM.FieldName = "KM";
            this.gridColumn_Leitura_KM.Name = "gridColumn_Leitura_KM";
            this.gridColumn_Leitura_KM.OptionsColumn.FixedWidth = true;
            this.gridColumn_Leitura_KM.Visible = true;
            this.gridColumn_Leitura_KM.VisibleIndex = 1;
            this.gridColumn_Leitura_KM.Width = 100;
            // 
            // gridColumn_Leitura_Usuario
            // 
            this.gridColumn_Leitura_Usuario.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Leitura_Usuario.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Leitura_Usuario.Caption = "Lançada por";
            this.gridColumn_Leitura_Usuario.FieldName = "Usuario";
            this.gridColumn_Leitura_Usuario.Name = "gridColumn_Leitura_Usuario";
            this.gridColumn_Leitura_Usuario.Visible = true;
            this.gridColumn_Leitura_Usuario.VisibleIndex = 2;
            this.gridColumn_Leitura_Usuario.Width = 200;
            // 
            // gridColumn_Leitura_Origem
            // 
            this.gridColumn_Leitura_Origem.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Leitura_Origem.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Leitura_Origem.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Leitura_Origem.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Leitura_Origem.Caption = "Por onde";
            this.gridColumn_Leitura_Origem.FieldName = "Origem";
            this.gridColumn_Leitura_Origem.Name = "gridColumn_Leitura_Origem";
            this.gridColumn_Leitura_Origem.OptionsColumn.FixedWidth = true;
            this.gridColumn_Leitura_Origem.Visible = true;
            this.gridColumn_Leitura_Origem.VisibleIndex = 3;
            this.gridColumn_Leitura_Origem.Width = 100;
            // 
            // simpleButton_Remover_Leitura
            // 
            this.simpleButton_Remover_Leitura.Location = new System.Drawing.Point(16, 482);
            this.simpleButton_Remover_Leitura.Name = "simpleButton_Remover_Leitura";
            this.simpleButton_Remover_Leitura.Size = new System.Drawing.Size(96, 22);
            this.simpleButton_Remover_Leitura.StyleController = this.layoutControl_Principal;
            this.simpleButton_Remover_Leitura.TabIndex = 31;
            this.simpleButton_Remover_Leitura.Text = "Remover";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Codigo,
            this.emptySpaceItem_Codigo,
            this.layoutControlItem_Inativo,
            this.layoutControlItem_Nome,
            this.tabbedControlGroup_Abas});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(760, 520);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Codigo
            // 
            this.layoutControlItem_Codigo.Control = this.textEdit_Codigo;
            this.layoutControlItem_Codigo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Codigo.Name = "layoutControlItem_Codigo";
            this.layoutControlItem_Codigo.Size = new System.Drawing.Size(200, 24);
            this.layoutControlItem_Codigo.Text = "Código:";
            this.layoutControlItem_Codigo.TextSize = new System.Drawing.Size(84, 13);
            // 
            // emptySpaceItem_Codigo
            // 
            this.emptySpaceItem_Codigo.Location = new System.Drawing.Point(200, 0);
            this.emptySpaceItem_Codigo.Name = "emptySpaceItem_Codigo";
            this.emptySpaceItem_Codigo.Size = new System.Drawing.Size(466, 24);
            // 
            // layoutControlItem_Inativo
            // 
            this.layoutControlItem_Inativo.Control = this.checkEdit_Inativo;
            this.layoutControlItem_Inativo.Location = new System.Drawing.Point(666, 0);
            this.layoutControlItem_Inativo.Name = "layoutControlItem_Inativo";
            this.layoutControlItem_Inativo.Size = new System.Drawing.Size(90, 24);
            this.layoutControlItem_Inativo.TextVisible = false;
            // 
            // layoutControlItem_Nome
            // 
            this.layoutControlItem_Nome.Control = this.textEdit_Nome;
            this.layoutControlItem_Nome.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Nome.Name = "layoutControlItem_Nome";
            this.layoutControlItem_Nome.Size = new System.Drawing.Size(756, 24);
            this.layoutControlItem_Nome.Text = "Nome:";
            this.layoutControlItem_Nome.TextSize = new System.Drawing.Size(84, 13);
            // 
            // tabbedControlGroup_Abas
            // 
            this.tabbedControlGroup_Abas.Location = new System.Drawing.Point(0, 48);
            this.tabbedControlGroup_Abas.Name = "tabbedControlGroup_Abas";
            this.tabbedControlGroup_Abas.SelectedTabPage = this.layoutControlGroup_Geral;
            this.tabbedControlGroup_Abas.Size = new System.Drawing.Size(756, 468);
            this.tabbedControlGroup_Abas.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Geral,
            this.layoutControlGroup_Posse,
            this.layoutControlGroup_Uso,
            this.layoutControlGroup_Leituras});
            // 
            // layoutControlGroup_Geral
            // 
            this.layoutControlGroup_Geral.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Geral.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Geral.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlGroup_Geral.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Tipo,
            this.layoutControlItem_Marca,
            this.layoutControlItem_Modelo,
            this.layoutControlItem_Cor,
            this.layoutControlItem_Ano_Fabricacao,
            this.layoutControlItem_Ano_Modelo,
            this.layoutControlItem_Medicao,
            this.layoutControlItem_Capacidade,
            this.layoutControlItem_Placa,
            this.layoutControlItem_UF,
            this.layoutControlItem_Renavam,
            this.layoutControlItem_Chassi,
            this.layoutControlItem_Combustiveis,
            this.layoutControlItem_Centro_Custo,
            this.layoutControlItem_Observacoes});
            this.layoutControlGroup_Geral.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Geral.Name = "layoutControlGroup_Geral";
            this.layoutControlGroup_Geral.Size = new System.Drawing.Size(732, 418);
            this.layoutControlGroup_Geral.Text = "Geral";
            // 
            // layoutControlItem_Tipo
            // 
            this.layoutControlItem_Tipo.Control = this.lookUpEdit_Tipo;
            this.layoutControlItem_Tipo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Tipo.Name = "layoutControlItem_Tipo";
            this.layoutControlItem_Tipo.Size = new System.Drawing.Size(366, 24);
            this.layoutControlItem_Tipo.Text = "Tipo:";
            this.layoutControlItem_Tipo.TextSize = new System.Drawing.Size(84, 13);
            // 
            // layoutControlItem_Marca
            // 
            this.layoutControlItem_Marca.Control = this.lookUpEdit_Marca;
            this.layoutControlItem_Marca.Location = new System.Drawing.Point(366, 0);
            this.layoutControlItem_Marca.Name = "layoutControlItem_Marca";
            this.layoutControlItem_Marca.Size = new System.Drawing.Size(366, 24);
            this.layoutControlItem_Marca.Text = "Marca:";
            this.layoutControlItem_Marca.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Marca.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem_Marca.TextToControlDistance = 5;
            // 
            // layoutControlItem_Modelo
            // 
            this.layoutControlItem_Modelo.Control = this.textEdit_Modelo;
            this.layoutControlItem_Modelo.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Modelo.Name = "layoutControlItem_Modelo";
            this.layoutControlItem_Modelo.Size = new System.Drawing.Size(366, 24);
            this.layoutControlItem_Modelo.Text = "Modelo:";
            this.layoutControlItem_Modelo.TextSize = new System.Drawing.Size(84, 13);
            // 
            // layoutControlItem_Cor
            // 
            this.layoutControlItem_Cor.Control = this.textEdit_Cor;
            this.layoutControlItem_Cor.Location = new System.Drawing.Point(366, 24);
            this.layoutControlItem_Cor.Name = "layoutControlItem_Cor";
            this.layoutControlItem_Cor.Size = new System.Drawing.Size(366, 24);
            this.layoutControlItem_Cor.Text = "Cor:";
            this.layoutControlItem_Cor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Cor.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem_Cor.TextToControlDistance = 5;
            // 
            // layoutControlItem_Ano_Fabricacao
            // 
            this.layoutControlItem_Ano_Fabricacao.Control = this.textEdit_Ano_Fabricacao;
            this.layoutControlItem_Ano_Fabricacao.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Ano_Fabricacao.Name = "layoutControlItem_Ano_Fabricacao";
            this.layoutControlItem_Ano_Fabricacao.Size = new System.Drawing.Size(183, 24);
            this.layoutControlItem_Ano_Fabricacao.Text = "Ano fabricação:";
            this.layoutControlItem_Ano_Fabricacao.TextSize = new System.Drawing.Size(84, 13);
            // 
            // layoutControlItem_Ano_Modelo
            // 
            this.layoutControlItem_Ano_Modelo.Control = this.textEdit_Ano_Modelo;
            this.layoutControlItem_Ano_Modelo.Location = new System.Drawing.Point(183, 48);
            this.layoutControlItem_Ano_Modelo.Name = "layoutControlItem_Ano_Modelo";
            this.layoutControlItem_Ano_Modelo.Size = new System.Drawing.Size(183, 24);
            this.layoutControlItem_Ano_Modelo.Text = "Ano modelo:";
            this.layoutControlItem_Ano_Modelo.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Ano_Modelo.TextSize = new System.Drawing.Size(70, 13);
            this.layoutControlItem_Ano_Modelo.TextToControlDistance = 5;
            // 
            // layoutControlItem_Medicao
            // 
            this.layoutControlItem_Medicao.Control = this.comboBoxEdit_Medicao;
            this.layoutControlItem_Medicao.Location = new System.Drawing.Point(366, 48);
            this.layoutControlItem_Medicao.Name = "layoutControlItem_Medicao";
            this.layoutControlItem_Medicao.Size = new System.Drawing.Size(183, 24);
            this.layoutControlItem_Medicao.Text = "Medição:";
            this.layoutControlItem_Medicao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Medicao.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem_Medicao.TextToControlDistance = 5;
            // 
            // layoutControlItem_Capacidade
            // 
            this.layoutControlItem_Capacidade.Control = this.textEdit_Capacidade;
            this.layoutControlItem_Capacidade.Location = new System.Drawing.Point(549, 48);
            this.layoutControlItem_Capacidade.Name = "layoutControlItem_Capacidade";
            this.layoutControlItem_Capacidade.Size = new System.Drawing.Size(183, 24);
            this.layoutControlItem_Capacidade.Text = "Capacidade (kg):";
            this.layoutControlItem_Capacidade.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Capacidade.TextSize = new System.Drawing.Size(82, 13);
            this.layoutControlItem_Capacidade.TextToControlDistance = 5;
            // 
            // layoutControlItem_Placa
            // 
            this.layoutControlItem_Placa.Control = this.textEdit_Placa;
            this.layoutControlItem_Placa.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Placa.Name = "layoutControlItem_Placa";
            this.layoutControlItem_Placa.Size = new System.Drawing.Size(183, 24);
            this.layoutControlItem_Placa.Text = "Placa:";
            this.layoutControlItem_Placa.TextSize = new System.Drawing.Size(84, 13);
            // 
            // layoutControlItem_UF
            // 
            this.layoutControlItem_UF.Control = this.comboBoxEdit_UF;
            this.layoutControlItem_UF.Location = new System.Drawing.Point(183, 72);
            this.layoutControlItem_UF.Name = "layoutControlItem_UF";
            this.layoutControlItem_UF.Size = new System.Drawing.Size(183, 24);
            this.layoutControlItem_UF.Text = "UF da placa:";
            this.layoutControlItem_UF.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_UF.TextSize = new System.Drawing.Size(70, 13);
            this.layoutControlItem_UF.TextToControlDistance = 5;
            // 
            // layoutControlItem_Renavam
            // 
            this.layoutControlItem_Renavam.Control = this.textEdit_Renavam;
            this.layoutControlItem_Renavam.Location = new System.Drawing.Point(366, 72);
            this.layoutControlItem_Renavam.Name = "layoutControlItem_Renavam";
            this.layoutControlItem_Renavam.Size = new System.Drawing.Size(366, 24);
            this.layoutControlItem_Renavam.Text = "Renavam:";
            this.layoutControlItem_Renavam.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Renavam.TextSize = new System.Drawing.Size(60, 13);
            this.layoutControlItem_Renavam.TextToControlDistance = 5;
            // 
            // layoutControlItem_Chassi
            // 
            this.layoutControlItem_Chassi.Control = this.textEdit_Chassi;
            this.layoutControlItem_Chassi.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem_Chassi.Name = "layoutControlItem_Chassi";
            this.layoutControlItem_Chassi.Size = new System.Drawing.Size(732, 24);
            this.layoutControlItem_Chassi.Text = "Chassi ou série:";
            this.layoutControlItem_Chassi.TextSize = new System.Drawing.Size(84, 13);
            // 
            // layoutControlItem_Combustiveis
            // 
            this.layoutControlItem_Combustiveis.Control = this.checkedComboBoxEdit_Combustiveis;
            this.layoutControlItem_Combustiveis.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem_Combustiveis.Name = "layoutControlItem_Combustiveis";
            this.layoutControlItem_Combustiveis.Size = new System.Drawing.Size(732, 24);
            this.layoutControlItem_Combustiveis.Text = "Combustíveis:";
            this.layoutControlItem_Combustiveis.TextSize = new System.Drawing.Size(84, 13);
            // 
            // layoutControlItem_Centro_Custo
            // 
            this.layoutControlItem_Centro_Custo.Control = this.buttonEdit_Centro_Custo;
            this.layoutControlItem_Centro_Custo.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem_Centro_Custo.Name = "layoutControlItem_Centro_Custo";
            this.layoutControlItem_Centro_Custo.Size = new System.Drawing.Size(732, 24);
            this.layoutControlItem_Centro_Custo.Text = "Centro de custo:";
            this.layoutControlItem_Centro_Custo.TextSize = new System.Drawing.Size(84, 13);
            // 
            // layoutControlItem_Observacoes
            // 
            this.layoutControlItem_Observacoes.Control = this.memoEdit_Observacoes;
            this.layoutControlItem_Observacoes.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem_Observacoes.Name = "layoutControlItem_Observacoes";
            this.layoutControlItem_Observacoes.Size = new System.Drawing.Size(732, 250);
            this.layoutControlItem_Observacoes.Text = "Observações:";
            this.layoutControlItem_Observacoes.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Observacoes.TextSize = new System.Drawing.Size(84, 13);
            // 
            // layoutControlGroup_Posse
            // 
            this.layoutControlGroup_Posse.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Posse.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Posse.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlGroup_Posse.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Posse,
            this.emptySpaceItem_Posse,
            this.layoutControlItem_Fornecedor,
            this.layoutControlItem_Locacao_Inicio,
            this.layoutControlItem_Locacao_Fim,
            this.layoutControlItem_Frota_Entrada,
            this.layoutControlItem_Frota_Saida,
            this.emptySpaceItem_Frota});
            this.layoutControlGroup_Posse.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Posse.Name = "layoutControlGroup_Posse";
            this.layoutControlGroup_Posse.Size = new System.Drawing.Size(732, 418);
            this.layoutControlGroup_Posse.Text = "Posse e Frota";
            // 
            // layoutControlItem_Posse
            // 
            this.layoutControlItem_Posse.Control = this.comboBoxEdit_Posse;
            this.layoutControlItem_Posse.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Posse.Name = "layoutControlItem_Posse";
            this.layoutControlItem_Posse.Size = new System.Drawing.Size(366, 24);
            this.layoutControlItem_Posse.Text = "Posse:";
            this.layoutControlItem_Posse.TextSize = new System.Drawing.Size(84, 13);
            // 
            // emptySpaceItem_Posse
            // 
            this.emptySpaceItem_Posse.Location = new System.Drawing.Point(366, 0);
            this.emptySpaceItem_Posse.Name = "emptySpaceItem_Posse";
            this.emptySpaceItem_Posse.Size = new System.Drawing.Size(366, 24);
            // 
            // layoutControlItem_Fornecedor
            // 
            this.layoutControlItem_Fornecedor.Control = this.caltarixFiltro_Fornecedor;
            this.layoutControlItem_Fornecedor.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Fornecedor.Name = "layoutControlItem_Fornecedor";
            this.layoutControlItem_Fornecedor.Size = new System.Drawing.Size(732, 24);
            this.layoutControlItem_Fornecedor.Text = "Fornecedor:";
            this.layoutControlItem_Fornecedor.TextSize = new System.Drawing.Size(84, 13);
            // 
            // layoutControlItem_Locacao_Inicio
            // 
            this.layoutControlItem_Locacao_Inicio.Control = this.dateEdit_Locacao_Inicio;
            this.layoutControlItem_Locacao_Inicio.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Locacao_Inicio.Name = "layoutControlItem_Locacao_Inicio";
            this.layoutControlItem_Locacao_Inicio.Size = new System.Drawing.Size(366, 24);
            this.layoutControlItem_Locacao_Inicio.Text = "Locação de:";
            this.layoutControlItem_Locacao_Inicio.TextSize = new System.Drawing.Size(84, 13);
            // 
            // layoutControlItem_Locacao_Fim
            // 
            this.layoutControlItem_Locacao_Fim.Control = this.dateEdit_Locacao_Fim;
            this.layoutControlItem_Locacao_Fim.Location = new System.Drawing.Point(366, 48);
            this.layoutControlItem_Locacao_Fim.Name = "layoutControlItem_Locacao_Fim";
            this.layoutControlItem_Locacao_Fim.Size = new System.Drawing.Size(366, 24);
            this.layoutControlItem_Locacao_Fim.Text = "Locação até:";
            this.layoutControlItem_Locacao_Fim.TextSize = new System.Drawing.Size(84, 13);
            // 
            // layoutControlItem_Frota_Entrada
            // 
            this.layoutControlItem_Frota_Entrada.Control = this.dateEdit_Frota_Entrada;
            this.layoutControlItem_Frota_Entrada.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Frota_Entrada.Name = "layoutControlItem_Frota_Entrada";
            this.layoutControlItem_Frota_Entrada.Size = new System.Drawing.Size(366, 24);
            this.layoutControlItem_Frota_Entrada.Text = "Entrada na frota:";
            this.layoutControlItem_Frota_Entrada.TextSize = new System.Drawing.Size(84, 13);
            // 
            // layoutControlItem_Frota_Saida
            // 
            this.layoutControlItem_Frota_Saida.Control = this.dateEdit_Frota_Saida;
            this.layoutControlItem_Frota_Saida.Location = new System.Drawing.Point(366, 72);
            this.layoutControlItem_Frota_Saida.Name = "layoutControlItem_Frota_Saida";
            this.layoutControlItem_Frota_Saida.Size = new System.Drawing.Size(366, 24);
            this.layoutControlItem_Frota_Saida.Text = "Saída da frota:";
            this.layoutControlItem_Frota_Saida.TextSize = new System.Drawing.Size(84, 13);
            // 
            // emptySpaceItem_Frota
            // 
            this.emptySpaceItem_Frota.Location = new System.Drawing.Point(0, 96);
            this.emptySpaceItem_Frota.Name = "emptySpaceItem_Frota";
            this.emptySpaceItem_Frota.Size = new System.Drawing.Size(732, 322);
            // 
            // layoutControlGroup_Uso
            // 
            this.layoutControlGroup_Uso.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Uso.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Uso.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlGroup_Uso.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Incluir_Uso,
            this.layoutControlItem_Encerrar_Uso,
            this.layoutControlItem_Remover_Uso,
            this.emptySpaceItem_Uso,
            this.layoutControlItem_Uso});
            this.layoutControlGroup_Uso.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Uso.Name = "layoutControlGroup_Uso";
            this.layoutControlGroup_Uso.Size = new System.Drawing.Size(732, 418);
            this.layoutControlGroup_Uso.Text = "Uso";
            // 
            // layoutControlItem_Incluir_Uso
            // 
            this.layoutControlItem_Incluir_Uso.Control = this.simpleButton_Incluir_Uso;
            this.layoutControlItem_Incluir_Uso.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Incluir_Uso.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Incluir_Uso.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Incluir_Uso.Name = "layoutControlItem_Incluir_Uso";
            this.layoutControlItem_Incluir_Uso.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Incluir_Uso.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Incluir_Uso.TextVisible = false;
            // 
            // layoutControlItem_Encerrar_Uso
            // 
            this.layoutControlItem_Encerrar_Uso.Control = this.simpleButton_Encerrar_Uso;
            this.layoutControlItem_Encerrar_Uso.Location = new System.Drawing.Point(100, 0);
            this.layoutControlItem_Encerrar_Uso.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Encerrar_Uso.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Encerrar_Uso.Name = "layoutControlItem_Encerrar_Uso";
            this.layoutControlItem_Encerrar_Uso.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Encerrar_Uso.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Encerrar_Uso.TextVisible = false;
            // 
            // layoutControlItem_Remover_Uso
            // 
            this.layoutControlItem_Remover_Uso.Control = this.simpleButton_Remover_Uso;
            this.layoutControlItem_Remover_Uso.Location = new System.Drawing.Point(200, 0);
            this.layoutControlItem_Remover_Uso.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Remover_Uso.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Remover_Uso.Name = "layoutControlItem_Remover_Uso";
            this.layoutControlItem_Remover_Uso.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Remover_Uso.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Remover_Uso.TextVisible = false;
            // 
            // emptySpaceItem_Uso
            // 
            this.emptySpaceItem_Uso.Location = new System.Drawing.Point(300, 0);
            this.emptySpaceItem_Uso.Name = "emptySpaceItem_Uso";
            this.emptySpaceItem_Uso.Size = new System.Drawing.Size(432, 26);
            // 
            // layoutControlItem_Uso
            // 
            this.layoutControlItem_Uso.Control = this.gridControl_Uso;
            this.layoutControlItem_Uso.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem_Uso.Name = "layoutControlItem_Uso";
            this.layoutControlItem_Uso.Size = new System.Drawing.Size(732, 392);
            this.layoutControlItem_Uso.TextVisible = false;
            // 
            // layoutControlGroup_Leituras
            // 
            this.layoutControlGroup_Leituras.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Leituras.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Leituras.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlGroup_Leituras.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Data_Leitura,
            this.layoutControlItem_Leitura,
            this.layoutControlItem_Adicionar_Leitura,
            this.emptySpaceItem_Leitura,
            this.layoutControlItem_Leituras,
            this.layoutControlItem_Remover_Leitura,
            this.emptySpaceItem_Remover_Leitura});
            this.layoutControlGroup_Leituras.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Leituras.Name = "layoutControlGroup_Leituras";
            this.layoutControlGroup_Leituras.Size = new System.Drawing.Size(732, 418);
            this.layoutControlGroup_Leituras.Text = "Leituras";
            // 
            // layoutControlItem_Data_Leitura
            // 
            this.layoutControlItem_Data_Leitura.Control = this.dateEdit_Data_Leitura;
            this.layoutControlItem_Data_Leitura.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Data_Leitura.Name = "layoutControlItem_Data_Leitura";
            this.layoutControlItem_Data_Leitura.Size = new System.Drawing.Size(200, 26);
            this.layoutControlItem_Data_Leitura.Text = "Data da leitura:";
            this.layoutControlItem_Data_Leitura.TextSize = new System.Drawing.Size(84, 13);
            // 
            // layoutControlItem_Leitura
            // 
            this.layoutControlItem_Leitura.Control = this.textEdit_Leitura;
            this.layoutControlItem_Leitura.Location = new System.Drawing.Point(200, 0);
            this.layoutControlItem_Leitura.Name = "layoutControlItem_Leitura";
            this.layoutControlItem_Leitura.Size = new System.Drawing.Size(190, 26);
            this.layoutControlItem_Leitura.Text = "KM:";
            this.layoutControlItem_Leitura.TextSize = new System.Drawing.Size(84, 13);
            // 
            // layoutControlItem_Adicionar_Leitura
            // 
            this.layoutControlItem_Adicionar_Leitura.Control = this.simpleButton_Adicionar_Leitura;
            this.layoutControlItem_Adicionar_Leitura.Location = new System.Drawing.Point(390, 0);
            this.layoutControlItem_Adicionar_Leitura.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Adicionar_Leitura.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Adicionar_Leitura.Name = "layoutControlItem_Adicionar_Leitura";
            this.layoutControlItem_Adicionar_Leitura.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Adicionar_Leitura.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Adicionar_Leitura.TextVisible = false;
            // 
            // emptySpaceItem_Leitura
            // 
            this.emptySpaceItem_Leitura.Location = new System.Drawing.Point(490, 0);
            this.emptySpaceItem_Leitura.Name = "emptySpaceItem_Leitura";
            this.emptySpaceItem_Leitura.Size = new System.Drawing.Size(242, 26);
            // 
            // layoutControlItem_Leituras
            // 
            this.layoutControlItem_Leituras.Control = this.gridControl_Leituras;
            this.layoutControlItem_Leituras.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem_Leituras.Name = "layoutControlItem_Leituras";
            this.layoutControlItem_Leituras.Size = new System.Drawing.Size(732, 366);
            this.layoutControlItem_Leituras.TextVisible = false;
            // 
            // layoutControlItem_Remover_Leitura
            // 
            this.layoutControlItem_Remover_Leitura.Control = this.simpleButton_Remover_Leitura;
            this.layoutControlItem_Remover_Leitura.Location = new System.Drawing.Point(0, 392);
            this.layoutControlItem_Remover_Leitura.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Remover_Leitura.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Remover_Leitura.Name = "layoutControlItem_Remover_Leitura";
            this.layoutControlItem_Remover_Leitura.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Remover_Leitura.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Remover_Leitura.TextVisible = false;
            // 
            // emptySpaceItem_Remover_Leitura
            // 
            this.emptySpaceItem_Remover_Leitura.Location = new System.Drawing.Point(100, 392);
            this.emptySpaceItem_Remover_Leitura.Name = "emptySpaceItem_Remover_Leitura";
            this.emptySpaceItem_Remover_Leitura.Size = new System.Drawing.Size(632, 26);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmVeiculo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 520);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmVeiculo";
            this.Text = "Veículo";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Inativo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_Tipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEdit_Marca.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Modelo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ano_Fabricacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Ano_Modelo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Medicao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Capacidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Placa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_UF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Renavam.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Chassi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEdit_Combustiveis.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEdit_Centro_Custo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Posse.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Locacao_Inicio.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Locacao_Inicio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Locacao_Fim.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Locacao_Fim.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Frota_Entrada.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Frota_Entrada.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Frota_Saida.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Frota_Saida.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Uso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Uso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Leitura.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Leitura.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Leitura.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Leituras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Leituras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Codigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inativo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup_Abas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Geral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Marca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Modelo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ano_Fabricacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ano_Modelo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Medicao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Capacidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Placa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_UF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Renavam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Chassi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Combustiveis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Centro_Custo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Posse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Posse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Posse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fornecedor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Locacao_Inicio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Locacao_Fim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Frota_Entrada)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Frota_Saida)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Frota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Uso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Incluir_Uso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Encerrar_Uso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Remover_Uso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Uso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Uso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Leituras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data_Leitura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Leitura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Adicionar_Leitura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Leitura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Leituras)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Remover_Leitura)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Remover_Leitura)).EndInit();
            this.ResumeLayout(false);
        }
    }
}

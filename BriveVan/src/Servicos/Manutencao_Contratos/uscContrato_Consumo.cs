// Written from its callers (frmContrato_Consumo and frmContrato_Consumo.2, opened by uscManutencao_Contratos_Sintetico
// and uscManutencao_Contratos_Consumos): the consumption record of a contract's current term. Novo lists the term's
// consumption groups and their contracted products; Salvar writes the record (clsContrato_Vigencia_Consumo) and one
// item (clsContrato_Vigencia_Consumo_Item) per product with a quantity; Carregar shows a saved record read-only.
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Servicos.Contrato;
using BriveVan.Objetos;
using CALTARIX;
using CALTARIX.Exceptions;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Servicos.Manutencao_Contratos
{
    /// <summary>
    /// Works in two modes: Novo prepares an editable record for the contract's last term, and
    /// Salvar writes it; Carregar shows a saved record with every editor locked. Only Novo sets
    /// myVigencia, so Salvar on a control filled by Carregar stops at the group message.
    /// </summary>
    public class uscContrato_Consumo : XtraUserControl
    {
        /// <summary>One line of the record: a product of the group and the quantity consumed.</summary>
        public class Item_Consumo
        {
            public string GridCol_Prod_Pkey { get; set; }
            public string GridCol_Codigo { get; set; }
            public string GridCol_Descricao { get; set; }
            public decimal GridCol_Quantidade { get; set; }
            public string GridCol_Observacoes { get; set; } = string.Empty;
        }

        /// <summary>
        /// The contract's last term, set by Novo and left without a connection after loading;
        /// Salvar reads its Vigencia.
        /// </summary>
        private Contrato_Vigencia myVigencia;
        /// <summary>
        /// The rows bound to the grid. Each group change or load replaces the list and rebinds it,
        /// rather than clearing it.
        /// </summary>
        private BindingList<Item_Consumo> myItens = new BindingList<Item_Consumo>();

        private ComboBoxEdit comboBoxEdit_Grupo;
        private DateEdit dateEdit_Emissao;
        private MemoEdit memoEdit_Observacoes;
        private GridControl gridControl_Itens;
        private GridView gridView_Itens;

        public uscContrato_Consumo()
        {
            InitializeComponent();
            // Picking another group rebuilds the rows from that group's products, so quantities
            // typed for the previous group are lost.
            comboBoxEdit_Grupo.SelectedIndexChanged += (s, e) => Carregar_Itens_Grupo();
        }

        public Exception Novo(clsContrato contrato)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                Contrato objContrato = new Contrato();
                objContrato.Carregar(contrato);
                // A contract that is not current returns the informative message before any
                // connection is opened.
                if (!objContrato.Contrato_Esta_Vigente())
                    return new MensagemInformativa_Exception("Este contrato não está vigente, não sendo possível registrar consumos.");

                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                // The connection is attached only while the groups and each group's product list
                // load, then detached before finally closes it. Each group is stored as its combo
                // item's object so Salvar and Carregar_Itens_Grupo can get it back.
                myVigencia = objContrato.Pegar_Ultima_Vigencia();
                myVigencia.Conexao = objConexao;
                myVigencia.Carregar_Grupos_Consumo();
                comboBoxEdit_Grupo.Properties.Items.Clear();
                foreach (Contrato_Vigencia_Grupo_Consumo objGrupo in myVigencia.Grupos_Consumo)
                {
                    objGrupo.Carregar_Rol();
                    comboBoxEdit_Grupo.CALTARIX_Adicionar_Item(objGrupo.GridCol_ID.ToString(), objGrupo.GridCol_Nome, objGrupo);
                }
                comboBoxEdit_Grupo.CALTARIX_Posicionar_Item_Unico();
                // The emission date defaults to the server's date, not the workstation's.
                dateEdit_Emissao.DateTime = objConexao.Pegar_Data_Servidor();
                myVigencia.Conexao = null;
                return null;
            }
            catch (Exception ex)
            {
                // Failures are returned, not thrown, and the caller decides how to show them.
                return ex;
            }
            finally
            {
                objConexao?.Fechar();
            }
        }

        public void Carregar(clsContrato_Vigencia_Consumo contrato_vigencia_consumo, out bool ok)
        {
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                clsContrato_Vigencia_Consumo objConsumo = new clsContrato_Vigencia_Consumo(Util.Sessao.Sessao_Atual, objConexao) { ID = contrato_vigencia_consumo.ID };
                // When the record is not found, ok is false and the editors keep what they showed.
                ok = objConsumo.Carregar();
                if (!ok) return;

                comboBoxEdit_Grupo.Properties.Items.Clear();
                // The group item is added without an object and selected before read-only is set,
                // so whatever the SelectedIndexChanged handler binds here is then replaced by the
                // saved items below.
                if (objConsumo.Grupo_Consumivel != null)
                {
                    comboBoxEdit_Grupo.CALTARIX_Adicionar_Item(objConsumo.Grupo_Consumivel_ID.ToString(), objConsumo.Grupo_Consumivel.Nome);
                    comboBoxEdit_Grupo.SelectedIndex = 0;
                }
                dateEdit_Emissao.DateTime = objConsumo.Data_Emissao;
                memoEdit_Observacoes.Text = objConsumo.Observacoes;
                // Products that did not load leave code and description null; quantities and notes
                // are the saved ones.
                myItens = new BindingList<Item_Consumo>(objConsumo.Itens.Select(i => new Item_Consumo
                {
                    GridCol_Prod_Pkey = i.Produto_ID,
                    GridCol_Codigo = i.Produto?.Codigo,
                    GridCol_Descricao = i.Produto?.Descricao,
                    GridCol_Quantidade = i.Quantidade,
                    GridCol_Observacoes = i.Observacoes
                }).ToList());
                gridControl_Itens.DataSource = myItens;

                // Setting the combo read-only also makes Carregar_Itens_Grupo return at once, so
                // the saved rows stay in place.
                comboBoxEdit_Grupo.Properties.ReadOnly = true;
                dateEdit_Emissao.Properties.ReadOnly = true;
                memoEdit_Observacoes.Properties.ReadOnly = true;
                gridView_Itens.OptionsBehavior.Editable = false;
            }
            finally
            {
                objConexao.Fechar();
            }
        }

        public Exception Salvar(out string id_consumo)
        {
            id_consumo = null;
            // The group comes from the selected item's object, which only Novo attaches.
            Contrato_Vigencia_Grupo_Consumo objGrupo = comboBoxEdit_Grupo.SelectedIndex < 0 ? null : comboBoxEdit_Grupo.CALTARIX_Pegar_Item()?.Objeto as Contrato_Vigencia_Grupo_Consumo;
            // Commits the cell still being edited so a quantity just typed is counted by the
            // checks below.
            gridView_Itens.CloseEditor();
            gridView_Itens.UpdateCurrentRow();
            if (myVigencia == null || objGrupo == null)
                return new MensagemInformativa_Exception("Informe o grupo de consumo.");
            // Zero or negative quantities count as not consumed. For example, quantities 0, 2.5
            // and 1 pass this check and save two items.
            if (!myItens.Any(i => i.GridCol_Quantidade > 0))
                return new MensagemInformativa_Exception("Informe a quantidade consumida de ao menos um produto.");

            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                // Header and items share one transaction. The header is saved first so each item
                // can refer to it. Any failure rolls all of them back and returns the exception
                // with id_consumo still null.
                objConexao.Transacao_Begin();
                clsContrato_Vigencia_Consumo objConsumo = new clsContrato_Vigencia_Consumo(Util.Sessao.Sessao_Atual, objConexao)
                {
                    Vigencia = myVigencia.Vigencia,
                    Grupo_Consumivel = objGrupo.Grupo_Consumivel,
                    Data_Emissao = dateEdit_Emissao.DateTime,
                    Observacoes = memoEdit_Observacoes.Text.Trim()
                };
                objConsumo.Salvar();
                foreach (Item_Consumo objLinha in myItens.Where(i => i.GridCol_Quantidade > 0))
                {
                    new clsContrato_Vigencia_Consumo_Item(Util.Sessao.Sessao_Atual, objConexao)
                    {
                        Vigencia_Consumo = objConsumo,
                        Produto = new clsProduto(Util.Sessao.Sessao_Atual) { Pkey = objLinha.GridCol_Prod_Pkey },
                        Quantidade = objLinha.GridCol_Quantidade,
                        Observacoes = objLinha.GridCol_Observacoes ?? string.Empty
                    }.Salvar();
                }
                objConexao.Transacao_Commit();
                // The id is handed out only after the commit succeeded.
                id_consumo = objConsumo.ID.ToString();
                return null;
            }
            catch (Exception ex)
            {
                objConexao.Transacao_Rollback();
                return ex;
            }
            finally
            {
                objConexao.Fechar();
            }
        }

        private void Carregar_Itens_Grupo()
        {
            // Keeps a read-only display from being rebuilt. With no group selected, the grid is
            // bound to an empty list.
            if (comboBoxEdit_Grupo.Properties.ReadOnly) return;
            Contrato_Vigencia_Grupo_Consumo objGrupo = comboBoxEdit_Grupo.SelectedIndex < 0 ? null : comboBoxEdit_Grupo.CALTARIX_Pegar_Item()?.Objeto as Contrato_Vigencia_Grupo_Consumo;
            // Quantities start at zero and notes empty, so a product is saved only once the user
            // types a quantity above zero.
            myItens = new BindingList<Item_Consumo>((objGrupo?.Grupo_Consumo_Rol ?? new System.Collections.Generic.List<Contrato_Vigencia_Grupo_Consumo_Rol>())
                .Select(r => new Item_Consumo { GridCol_Prod_Pkey = r.GridCol_Prod_Pkey, GridCol_Codigo = r.GridCol_Codigo, GridCol_Descricao = r.GridCol_Descricao }).ToList());
            gridControl_Itens.DataSource = myItens;
        }

        /// <summary>
        /// Code and description columns are locked, leaving only quantity and notes editable. The
        /// combo's text editor is disabled, so a group can only be picked from the list.
        /// </summary>
        private void InitializeComponent()
        {
            comboBoxEdit_Grupo = new ComboBoxEdit();
            dateEdit_Emissao = new DateEdit();
            memoEdit_Observacoes = new MemoEdit();
            gridControl_Itens = new GridControl();
            gridView_Itens = new GridView();
            LabelControl labelControl_Grupo = new LabelControl { Text = "Grupo de consumo", Location = new System.Drawing.Point(8, 10), AutoSize = true };
            LabelControl labelControl_Emissao = new LabelControl { Text = "Emissão", Location = new System.Drawing.Point(420, 10), AutoSize = true };
            LabelControl labelControl_Observacoes = new LabelControl { Text = "Observações", Location = new System.Drawing.Point(8, 40), AutoSize = true };
            SuspendLayout();

            comboBoxEdit_Grupo.Location = new System.Drawing.Point(120, 7);
            comboBoxEdit_Grupo.Size = new System.Drawing.Size(280, 20);
            comboBoxEdit_Grupo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            dateEdit_Emissao.Location = new System.Drawing.Point(480, 7);
            dateEdit_Emissao.Size = new System.Drawing.Size(120, 20);
            memoEdit_Observacoes.Location = new System.Drawing.Point(120, 37);
            memoEdit_Observacoes.Size = new System.Drawing.Size(480, 50);
            memoEdit_Observacoes.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            gridControl_Itens.Location = new System.Drawing.Point(8, 95);
            gridControl_Itens.Size = new System.Drawing.Size(830, 380);
            gridControl_Itens.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridControl_Itens.MainView = gridView_Itens;
            gridControl_Itens.ViewCollection.Add(gridView_Itens);
            gridView_Itens.GridControl = gridControl_Itens;
            gridView_Itens.OptionsView.ShowGroupPanel = false;
            gridView_Itens.Columns.AddRange(new GridColumn[]
            {
                new GridColumn { Caption = "Código", FieldName = "GridCol_Codigo", Visible = true, VisibleIndex = 0, OptionsColumn = { AllowEdit = false } },
                new GridColumn { Caption = "Descrição", FieldName = "GridCol_Descricao", Visible = true, VisibleIndex = 1, OptionsColumn = { AllowEdit = false } },
                new GridColumn { Caption = "Quantidade", FieldName = "GridCol_Quantidade", Visible = true, VisibleIndex = 2 },
                new GridColumn { Caption = "Observações", FieldName = "GridCol_Observacoes", Visible = true, VisibleIndex = 3 }
            });

            Controls.Add(labelControl_Grupo);
            Controls.Add(comboBoxEdit_Grupo);
            Controls.Add(labelControl_Emissao);
            Controls.Add(dateEdit_Emissao);
            Controls.Add(labelControl_Observacoes);
            Controls.Add(memoEdit_Observacoes);
            Controls.Add(gridControl_Itens);
            Name = "uscContrato_Consumo";
            Size = new System.Drawing.Size(846, 484);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

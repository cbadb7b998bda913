/*
 * A base grid control for one wizard step. The constructor reads the current attribute once,
 * builds its columns through the overridable Criar_Colunas and binds that attribute's value list.
 * Valor_Selecionado signals that the user confirmed a row. Preencher_Valor reads the focused value
 * without a null check, so it needs Validar to have returned true first. Derived controls reuse
 * the grid and change only the columns.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Objetos.Gerador;
using BriveVan.Negocios.Gerador_Produto;
using CALTARIX;

namespace BriveVan.Utilitario.Gerador_Produto
{
    /// <summary>
    /// Editor of a list attribute in the product generator wizard (uscGerador_Produto_Atributo): the values the
    /// generator allows at this step (Gerador_Atributo.Valores); a double-click or Enter confirms the focused one
    /// (Valor_Selecionado). uscGerador_Produto_Atributo_Produto shows the related products the same way.
    /// </summary>
    public class uscGerador_Produto_Atributo_Listagem : XtraUserControl
    {
        protected Negocios.Gerador_Produto.Gerador myGerador;
        protected GridControl gridControl_Valores = new GridControl { Dock = DockStyle.Fill, Name = "gridControl_Valores" };
        protected GridView gridView_Valores = new GridView { Name = "gridView_Valores" };

        public event EventHandler<EventArgs> Valor_Selecionado;

        public uscGerador_Produto_Atributo_Listagem(Negocios.Gerador_Produto.Gerador gerador)
        {
            myGerador = gerador;
            // The label and the grid's data source come from this attribute and are not rebound if
            // the current attribute changes later, whereas Validar reads Atributo_Atual again.
            Gerador_Atributo objAtributo = myGerador.Atributo_Atual;

            // Criar_Colunas is virtual and called from the constructor. An override therefore runs
            // before the derived constructor's body and cannot rely on fields set there.
            gridView_Valores.Columns.AddRange(Criar_Colunas());
            gridView_Valores.GridControl = gridControl_Valores;
            gridControl_Valores.MainView = gridView_Valores;
            gridControl_Valores.ViewCollection.Add(gridView_Valores);
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Valores, new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Painel_Busca = false
            });

            Padding = new Padding(10);
            Controls.Add(gridControl_Valores);
            Controls.Add(new LabelControl { Text = objAtributo.Item.Nome.Trim() + ":", Dock = DockStyle.Top, Name = "labelControl_Atributo" });
            // GetType gives the runtime type, so a derived control is named after itself.
            Name = GetType().Name;

            gridControl_Valores.DataSource = objAtributo.Valores;

            gridView_Valores.DoubleClick += (s, e) => Selecionar();
            gridControl_Valores.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) Selecionar(); };
        }

        protected virtual GridColumn[] Criar_Colunas()
        {
            return new GridColumn[]
            {
                new GridColumn { FieldName = nameof(Gerador_Atributo.ValorAtributo.GridCol_Lista_Valor_Literal), Caption = "Valor", Visible = true, VisibleIndex = 0 },
                new GridColumn { FieldName = nameof(Gerador_Atributo.ValorAtributo.GridCol_Observacoes), Caption = "Observações", Visible = true, VisibleIndex = 1 }
            };
        }

        private void Selecionar()
        {
            if (gridView_Valores.FocusedRowHandle >= 0) Valor_Selecionado?.Invoke(this, EventArgs.Empty);
        }

        private Gerador_Atributo.ValorAtributo Valor_Focado
        {
            // Handles below zero, such as the auto filter row this grid shows, count as no value.
            get { return gridView_Valores.FocusedRowHandle < 0 ? null : gridView_Valores.GetRow(gridView_Valores.FocusedRowHandle) as Gerador_Atributo.ValorAtributo; }
        }

        /// <summary>
        /// False, with the reason in sMotivo, when no value is focused (or the step has none to offer).
        /// </summary>
        public bool Validar(out string sMotivo)
        {
            sMotivo = string.Empty;
            if (Valor_Focado != null) return true;

            Gerador_Atributo objAtributo = myGerador.Atributo_Atual;
            // Example for an attribute named Cor: with no values and a blank Motivo_Sem_Valores,
            // the reason is "Nenhum valor disponível para Cor."; with values but none focused, it
            // is "Selecione um valor para Cor.".
            sMotivo = objAtributo.Valores == null || objAtributo.Valores.Count == 0
                      ? (string.IsNullOrWhiteSpace(objAtributo.Motivo_Sem_Valores) ? "Nenhum valor disponível para " + objAtributo.Item.Nome.Trim() + "." : objAtributo.Motivo_Sem_Valores)
                      : "Selecione um valor para " + objAtributo.Item.Nome.Trim() + ".";
            return false;
        }

        /// <summary>
        /// Loads the chosen value record, as Gerador.Preencher does for a step with a single value.
        /// </summary>
        public void Preencher_Valor(Negocios.Gerador_Produto.Gerador.clsPreenchimento preenchimento)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                clsGerador_Produto_Atributo_Valor objValor = new clsGerador_Produto_Atributo_Valor(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                // The focused row's gratv id, as text, selects the record to load.
                objValor.ID = Valor_Focado.GridCol_Gratv_ID.ToString();
                objValor.Carregar();
                preenchimento.Valor_Atributo = objValor;
            }
            finally
            {
                // There is no catch, so a load failure reaches the caller after the connection is
                // closed.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }
    }
}

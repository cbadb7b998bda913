/*
 * A user control that records the stock lots attached to one movement item. The caller first sets
 * Identificacao_Lote, which shows either the entry group or the exit group. It then calls Carregar
 * with an Item: the fields are cleared, length and width appear only for items measured in square
 * metres, and the grid is filled from Item.Carregar_Lotes. Adicionar builds a Parametros_Lote from
 * the entry fields, or from the lot filter and the exit fields, and Remover deletes the focused
 * grid lot after a confirmation and a permission check. On success both reload the grid and raise
 * CALTARIX_Lotes_Alterados, and every action first checks the shared myItem for null.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using BriveVan.Negocios.Estoque.Identificacao_Lote;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Filtros;
using CALTARIX.Extensions;

#endregion

namespace BriveVan.Estoque.Identificacao_Lote
{
    public partial class uscIdentificacao_Lote_Lotes : DevExpress.XtraEditors.XtraUserControl
    {
        #region Eventos
        /// <summary>
        /// Raised after a successful add or remove, once the grid has been reloaded; a failed call
        /// reports the error and does not raise it.
        /// </summary>
        public event EventHandler CALTARIX_Lotes_Alterados;
        #endregion

        #region Atributos

        /// <summary>
        /// Movement the lots belong to; its Tipo decides which input group is visible and which
        /// fields Adicionar reads.
        /// </summary>
        private Negocios.Estoque.Identificacao_Lote.Identificacao_Lote myIdentificacao_Lote;

        /// <summary>
        /// Item loaded by Carregar; while it is null the buttons are disabled and every action
        /// returns at once.
        /// </summary>
        private Negocios.Estoque.Identificacao_Lote.Item myItem;

        #endregion

        public Negocios.Estoque.Identificacao_Lote.Identificacao_Lote Identificacao_Lote
        {
            get { return myIdentificacao_Lote; }
            // Entrada shows the registration group and hides the selection group, and Saida does
            // the reverse. A null value, or any other Tipo, leaves visibility unchanged, so after
            // construction both groups stay hidden.
            set
            {
                myIdentificacao_Lote = value;

                if (myIdentificacao_Lote is null == false)
                {
                    if(myIdentificacao_Lote.Tipo == Negocios.Estoque.Identificacao_Lote.Identificacao_Lote.TipoMovimento.Entrada)
                    {
                        layoutControlGroup_Entrada.Visibility = LayoutVisibility.Always;
                        layoutControlGroup_Saida.Visibility = LayoutVisibility.Never;
                    }
                    else if(myIdentificacao_Lote.Tipo == Negocios.Estoque.Identificacao_Lote.Identificacao_Lote.TipoMovimento.Saida)
                    {
                        layoutControlGroup_Entrada.Visibility = LayoutVisibility.Never;
                        layoutControlGroup_Saida.Visibility = LayoutVisibility.Always;
                    }
                }
            }
        }

        /// <summary>
        /// True only when a movement is set and its Tipo is Entrada; Adicionar treats every other
        /// case, including no movement, as an exit.
        /// </summary>
        private bool Entrada
        {
            get { return myIdentificacao_Lote is null == false && myIdentificacao_Lote.Tipo == Negocios.Estoque.Identificacao_Lote.Identificacao_Lote.TipoMovimento.Entrada; }
        }

        /// <summary>
        /// The four dimension fields recompute quantities on every change, but Calcular_Area
        /// ignores them unless the loaded item is measured in square metres.
        /// </summary>
        public uscIdentificacao_Lote_Lotes()
        {
            InitializeComponent();

            Inicializar_Componentes();

            simpleButton_Adicionar.Click += (s, e) =>
            {
                Adicionar();
            };

            simpleButton_Remover.Click += (s, e) =>
            {
                Remover();
            };

            gridView_Itens.FocusedRowChanged += (s, e) =>
            {
                Ajustar_Botoes();
            };

            textEdit_Comprimento_E.EditValueChanged += (s, e) =>
            {
                Calcular_Area();
            };

            textEdit_Largura_E.EditValueChanged += (s, e) =>
            {
                Calcular_Area();
            };
            textEdit_Comprimento_S.EditValueChanged += (s, e) =>
            {
                Calcular_Area();
            };

            textEdit_Largura_S.EditValueChanged += (s, e) =>
            {
                Calcular_Area();
            };
        }

        /// <summary>
        /// Sets up the grid and the numeric fields, seeds the lot date, and hides both groups until
        /// a movement is assigned.
        /// </summary>
        private void Inicializar_Componentes()
        {
            //===== GridView_Itens =====

            Componentes.Extensoes.ExtGridView.GridView_Atributos myGridView_Itens_Atributos = new Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = false
            };

            Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Itens, myGridView_Itens_Atributos);

            //===== textEdit_Comprimento_E =====
            Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_Comprimento_E, true, "#,###,###,##0.000");

            //===== textEdit_Comprimento_S =====
            Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_Comprimento_S, true, "#,###,###,##0.000");

            //===== textEdit_Largura_E =====
            Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_Largura_E, true, "#,###,###,##0.000");

            //===== textEdit_Largura_S =====
            Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_Largura_S, true, "#,###,###,##0.000");

            //===== textEdit_Quantidade_E =====
            Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_Quantidade_E, true, "#,###,###,##0.000");

            //===== textEdit_Quantidade_S =====
            Componentes.Extensoes.ExtTextEdit.CALTARIX_Ajustar_Campo_Numerico(textEdit_Quantidade_S, true, "#,###,###,##0.000");

            //===== dateEdit_Data =====

            //Ajusta a data padrão para a data do servidor
            dateEdit_Data.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            // Opens a connection only to read the server date, so the default lot date follows the
            // server; the connection is closed right after.
            CALTARIX.ConexaoSqlClient myConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            dateEdit_Data.EditValue = myConexao.Pegar_Data_Servidor();
            myConexao.Fechar();

            layoutControlGroup_Entrada.Visibility = LayoutVisibility.Never;
            layoutControlGroup_Saida.Visibility = LayoutVisibility.Never;
            simpleLabelItem_Lote_Retorno.Visibility = LayoutVisibility.Never;
            simpleLabelItem_Lote_Retorno_Lote.Visibility = LayoutVisibility.Never;
            simpleLabelItem_Lote_Retorno_Saldo.Visibility = LayoutVisibility.Never;
            
            Ajustar_Botoes();

        }

        /// <summary>
        /// The item is replaced and all inputs are reset before anything else, so values from the
        /// previous item never carry over. A null item empties the grid and disables the buttons.
        /// </summary>
        public void Carregar(Negocios.Estoque.Identificacao_Lote.Item Item)
        {
            myItem = Item;

            Limpar_Campos();

            if (myItem is null)
            {
                gridControl_Itens.DataSource = null;
                Ajustar_Botoes();
                return;
            }

            // For square-metre items the length and width fields are shown in both groups, and the
            // quantity fields become read-only because Calcular_Area fills them. Otherwise the
            // dimensions are hidden and the quantity is typed in.
            DevExpress.XtraLayout.Utils.LayoutVisibility myLayoutVisibility = myItem.Medido_Em_M2 ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            layoutControlItem5.Visibility = myLayoutVisibility;
            layoutControlItem6.Visibility = myLayoutVisibility;
            layoutControlItem10.Visibility = myLayoutVisibility;
            layoutControlItem11.Visibility = myLayoutVisibility;

            textEdit_Quantidade_E.ReadOnly = myItem.Medido_Em_M2;
            textEdit_Quantidade_S.ReadOnly = myItem.Medido_Em_M2;

            //Carregar Caltarix Filtro Lotes
            if (myItem.GridCol_Almx_Pkey.IsNullOrWhiteSpace() == false)
            {
                // The lot filter is scoped to the item's product and warehouse only when the
                // warehouse key is not blank.
                caltarixFiltro_Lotes.CALTARIX_Produto = new BriveVan.Objetos.clsProduto(null) { Pkey = myItem.GridCol_Prod_Pkey };
                caltarixFiltro_Lotes.CALTARIX_Almoxarifado = new BriveVan.Objetos.clsAlmoxarifado(null) { Pkey = myItem.GridCol_Almx_Pkey };
            }

            Recarregar_Grid();
        }

        /// <summary>
        /// Relies on myItem being non-null, which both callers ensure. A load error empties the
        /// grid and is reported. In either case the quantity suggestion and the buttons are
        /// refreshed afterwards, so they reflect the reloaded state.
        /// </summary>
        private void Recarregar_Grid()
        {
            System.Exception myException = myItem.Carregar_Lotes(out List<Lote> myLotes);

            if (myException is null)
            {
                gridControl_Itens.DataSource = myLotes;
            }
            else
            {
                gridControl_Itens.DataSource = null;
                Util.Erros.Processar_Erro(myException);
            }

            Sugerir_Quantidade();
            Ajustar_Botoes();
        }

        /// <summary>
        /// Zeroing the dimension fields fires their change handlers, so for a square-metre item
        /// Calcular_Area also resets both quantities to 0.
        /// </summary>
        private void Limpar_Campos()
        {
            textEdit_Lote.Text = string.Empty;
            dateEdit_Validade.EditValue = null;
            textEdit_Localizacao.Text = string.Empty;
            textEdit_Comprimento_E.EditValue = decimal.Zero;
            textEdit_Largura_E.EditValue = decimal.Zero;
            textEdit_Comprimento_S.EditValue = decimal.Zero;
            textEdit_Largura_S.EditValue = decimal.Zero;
            textEdit_Quantidade_E.EditValue = decimal.Zero;
            textEdit_Quantidade_S.EditValue = decimal.Zero;
            caltarixFiltro_Lotes.CALTARIX_Limpar();
        }

        /// <summary>
        /// For unit-counted items, fills both quantity fields with the item's outstanding quantity;
        /// square-metre items get their quantity from Calcular_Area instead.
        /// </summary>
        private void Sugerir_Quantidade()
        {
            if (myItem is null || myItem.Medido_Em_M2 == true)
                return;

            textEdit_Quantidade_E.EditValue = myItem.GridCol_Falta_Identificar;
            textEdit_Quantidade_S.EditValue = myItem.GridCol_Falta_Identificar;
        }

        private void Calcular_Area()
        {
            if (myItem is null || myItem.Medido_Em_M2 == false)
                return;

            // Quantity is length × width rounded to 4 decimals with midpoints away from zero, and
            // an empty field counts as 0 through Convert.ToDecimal. Example: 0.5 × 0.0001 =
            // 0.00005, which rounds to 0.0001 rather than 0.0000. Both groups are recomputed
            // together, whichever field changed.
            textEdit_Quantidade_E.EditValue = Math.Round((Convert.ToDecimal(textEdit_Comprimento_E.EditValue) * Convert.ToDecimal(textEdit_Largura_E.EditValue)), 4, MidpointRounding.AwayFromZero);
            textEdit_Quantidade_S.EditValue = Math.Round((Convert.ToDecimal(textEdit_Comprimento_S.EditValue) * Convert.ToDecimal(textEdit_Largura_S.EditValue)), 4, MidpointRounding.AwayFromZero);
        }

        private void Ajustar_Botoes()
        {
           // Adding needs a loaded item with Possui_Movimento; removing also needs a focused data
           // row, because negative handles mean no row or a non-data row.
           simpleButton_Adicionar.Enabled = myItem is null == false && myItem.Possui_Movimento == true;
           simpleButton_Remover.Enabled = myItem is null == false && myItem.Possui_Movimento == true && gridView_Itens.FocusedRowHandle >= 0;
        }

        private void Adicionar()
        {
            if (myItem is null)
                return;


            Negocios.Estoque.Identificacao_Lote.Parametros_Lote myParametros_Lote = new Negocios.Estoque.Identificacao_Lote.Parametros_Lote();

            // The lot date is sent for both entry and exit.
            myParametros_Lote.Data = dateEdit_Data.DateTime;

            // For entry, the lot number is typed freely, the validity is null when the date editor
            // is empty, and the location is taken as typed. For exit, the number comes from the
            // lot chosen in the filter, or is an empty string when none is chosen. Dimensions are
            // sent only for square-metre items.
            if (Entrada)
            {
                myParametros_Lote.Numero = textEdit_Lote.Text;
                myParametros_Lote.Quantidade = Convert.ToDecimal(textEdit_Quantidade_E.EditValue);
                myParametros_Lote.Validade = dateEdit_Validade.EditValue is null ? (DateTime?)null : dateEdit_Validade.DateTime;
                myParametros_Lote.Localizacao = textEdit_Localizacao.Text;

                if (myItem.Medido_Em_M2)
                {
                    myParametros_Lote.Comprimento = Convert.ToDecimal(textEdit_Comprimento_E.EditValue);
                    myParametros_Lote.Largura = Convert.ToDecimal(textEdit_Largura_E.EditValue);
                }
            }
            else
            {
                myParametros_Lote.Numero = caltarixFiltro_Lotes.CALTARIX_Lote is null ? string.Empty : caltarixFiltro_Lotes.CALTARIX_Lote.Numero;
                myParametros_Lote.Quantidade = Convert.ToDecimal(textEdit_Quantidade_S.EditValue);

                if (myItem.Medido_Em_M2)
                {
                    myParametros_Lote.Comprimento = Convert.ToDecimal(textEdit_Comprimento_S.EditValue);
                    myParametros_Lote.Largura = Convert.ToDecimal(textEdit_Largura_S.EditValue);
                }
            }

            Util.Trabalho.Iniciar(true);
            // Failures come back as a returned exception rather than being thrown.
            System.Exception myException = myItem.Adicionar(myParametros_Lote);
            Util.Trabalho.Descansar();

            if (myException is null)
            {
                // Inputs are cleared before the reload, so Sugerir_Quantidade then refills the
                // quantities with the new outstanding amount.
                Limpar_Campos();
                Recarregar_Grid();
                CALTARIX_Lotes_Alterados?.Invoke(this, EventArgs.Empty);

            }
            else
                Util.Erros.Processar_Erro(myException);
        }

        private void Remover()
        {
            if (myItem is null || gridView_Itens.FocusedRowHandle < 0)
                return;

            // Only a focused row that is a Lote can be removed; any other row object ends the
            // action silently.
            Lote myItem_Remover = gridView_Itens.GetFocusedRow() as Lote;

            if (myItem_Remover is null)
                return;

            // Answering No cancels the removal before any permission check runs.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format("Confirma a remoção do lote {0} ({1:N3}) deste movimento?", myItem_Remover.GridCol_Lote, myItem_Remover.GridCol_Quantidade)) == DialogResult.No)
                return;

            //===== Atributos de Segurança =====
            BriveVan._Util.Seguranca.clsRestricoes myClsRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
            // Removal also requires this exclusion permission. It is validated against the item
            // code, with the lot number as the description and this method's full name as the
            // context.
            myClsRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Exclusao, "DRTV_MANUT_LOTES_EXCLUIR");
            if (!myClsRestricoes.Validar(myItem.GridCol_Codigo, "Lote: " + myItem_Remover.GridCol_Lote, this.GetType().FullName + "." + System.Reflection.MethodInfo.GetCurrentMethod().Name + "()"))
                return;

            Util.Trabalho.Iniciar(true);
            // The lot is deleted by its GridCol_Klot_Pkey, the hidden grid column. Unlike
            // Adicionar, the input fields are not cleared afterwards.
            System.Exception myException = myItem.Remover(myItem_Remover.GridCol_Klot_Pkey);
            Util.Trabalho.Descansar();

            if (myException is null)
            {
                Recarregar_Grid();
                CALTARIX_Lotes_Alterados?.Invoke(this, EventArgs.Empty);

            }
            else
                Util.Erros.Processar_Erro(myException);
        }
    }
}

/*
 * Shows a note's filing location and order type for editing, shows its Troca_Selo_ID and Pkey as
 * read-only fields, and offers a button that forces stock movement for items that have none.
 * Carregar must run first. It stores the note in myNota_Fiscal, which Habilitar_Forcar_Estoque
 * reads without a null check, fills the combo once, and decides whether the button is enabled.
 * Atualizar_Objeto writes the two editable values back into the header object. Forcar_Estoque
 * checks a permission, prepares a preview, lets the user pick a warehouse, asks for a critical
 * confirmation, calls Forcar and then raises Nota_Alterada.
 */
#region using...

using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;

#endregion

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    /// <summary>
    ///     Bloco específico para a Nota Fiscal Própria de Outros Diversos, que dispõe de campos próprios
    ///     (local de arquivamento, tipo da nota e movimentação forçada de estoque).
    /// </summary>
    public partial class uscNota_Fiscal_Propria_Outros_Diversos : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Set once the combo has been filled, so later Carregar calls skip the database round
        /// trip.
        /// </summary>
        private bool myTipo_Nota_Carregado;
        /// <summary>
        /// Key positioned in the combo when the note has no order type; Atualizar_Objeto turns it
        /// back into an empty Tipo_Pedido_Venda_ID.
        /// </summary>
        private const string cntTipo_Nota_Vazio = "-1";
        /// <summary>
        /// The note passed to the last Carregar call; it stays null until then, which
        /// Forcar_Estoque checks before doing anything.
        /// </summary>
        private Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria myNota_Fiscal;

        /// <summary>
        /// Raised only at the end of a forced stock run that succeeded, after the result message
        /// has been shown.
        /// </summary>
        public event EventHandler Nota_Alterada;

        public uscNota_Fiscal_Propria_Outros_Diversos()
        {
            InitializeComponent();

            // Limits the typed filing location to 60 characters.
            textEdit_Arquivamento.Properties.MaxLength = 60;

            //Campos de NSU (Decreto 4.719/SC) e COO do ECF nao sao exibidos na tela

            layoutControlItem_NSU.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem_NSU_Data.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            layoutControlItem_ECF_COO.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            simpleButton_Forcar_Estoque.Click += (s, e) => Forcar_Estoque();
        }

        #region Métodos Públicos...

        public void Atualizar_Objeto(clsNota_Fiscal_Propria objNota_Fiscal_Propria)
        {
            objNota_Fiscal_Propria.Arquivamento = textEdit_Arquivamento.Text;
            // With no selection (SelectedIndex -1) the empty key is used; otherwise the selected
            // item's Chave is used.
            var cntTipo_Nota = comboBoxEdit_Tipo_Nota.SelectedIndex >= 0 ? comboBoxEdit_Tipo_Nota.CALTARIX_Pegar_Item().Chave : cntTipo_Nota_Vazio;
            // Example: no selection gives "-1", which is stored as an empty string; an item whose
            // Chave is "7" stores "7".
            objNota_Fiscal_Propria.Tipo_Pedido_Venda_ID = cntTipo_Nota == cntTipo_Nota_Vazio ? string.Empty : cntTipo_Nota;
        }

        public void Bloquear(bool bBloquear)
        {
            // Only the two editable fields are locked; the others are read-only from the designer.
            UtilNota_Fiscal_Propria.Travar(bBloquear, textEdit_Arquivamento, comboBoxEdit_Tipo_Nota);
        }


        public void Carregar(Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria objNota_Fiscal)
        {
            myNota_Fiscal = objNota_Fiscal;
            clsNota_Fiscal_Propria objNota_Fisal_Propria = objNota_Fiscal.Cabecalho.Nota_Fiscal;

            // The combo is filled before it is positioned, because positioning needs its items to
            // be present.
            Carregar_Tipos_Nota();

            textEdit_Arquivamento.Text = objNota_Fisal_Propria.Arquivamento;
            // Only an exactly empty ID selects the no-type key; any other value, including null,
            // is passed to the positioning call as it is.
            if (objNota_Fisal_Propria.Tipo_Pedido_Venda_ID == string.Empty)
            {
                comboBoxEdit_Tipo_Nota.CALTARIX_Posicionar_Item(cntTipo_Nota_Vazio);
            }
            else
            {
                comboBoxEdit_Tipo_Nota.CALTARIX_Posicionar_Item(objNota_Fisal_Propria.Tipo_Pedido_Venda_ID);
            }
            textEdit_Troca_Selo_ID.Text = objNota_Fisal_Propria.Troca_Selo_ID;
            textEdit_Pkey.Text = objNota_Fisal_Propria.Pkey;

            // Runs after myNota_Fiscal has been replaced, so the button reflects the note that was
            // just loaded.
            Habilitar_Forcar_Estoque();
        }

        #endregion

        #region Métodos Privados...

        /// <summary>
        ///     O botao so e liberado em nota emitida ou encerrada, fora do modo de consulta,
        ///     com itens sem movimentacao de estoque.
        /// </summary>
        private void Habilitar_Forcar_Estoque()
        {
            clsNota_Fiscal_Propria.eNota_Propria_Situacao eNota_Fiscal_Situacao = myNota_Fiscal.Cabecalho.Nota_Fiscal.Situacao;

            bool bSituacao_Valida = eNota_Fiscal_Situacao == clsNota_Fiscal_Propria.eNota_Propria_Situacao.Aguardando_Impressao || eNota_Fiscal_Situacao == clsNota_Fiscal_Propria.eNota_Propria_Situacao.Impressa;

            Nota_Fiscal_Propria_Forcar_Estoque.Previa obPrevia = null;
            // Preparar runs only for a note awaiting printing or printed that is editable (the states
            // Nota_Fiscal_Propria_Forcar_Estoque accepts). Otherwise the
            // preview stays null and the button stays disabled.
            if (bSituacao_Valida && !myNota_Fiscal.Somente_Consulta)
            {
                Nota_Fiscal_Propria_Forcar_Estoque.Preparar(myNota_Fiscal, out obPrevia);
            }

            // The button is enabled only when a preview was produced and it lists at least one
            // item.
            simpleButton_Forcar_Estoque.Enabled = obPrevia != null && obPrevia.Itens.Count > 0;
        }

        private void Forcar_Estoque()
        {
            if (myNota_Fiscal == null)
            {
                return;
            }

            // Identifies this action to both the permission check and the Forcar call.
            string strAcao = GetType().FullName + ".Forcar_Estoque()";

            BriveVan._Util.Seguranca.clsRestricoes obRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
            obRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_NFP_FORCAR_ESTOQUE");
            // If the check fails, the method stops before any preparation or dialog.
            if (!obRestricoes.Validar(myNota_Fiscal.Cabecalho.Nota_Fiscal.Numero, myNota_Fiscal.Cabecalho.Nota_Fiscal.Pkey, strAcao))
            {
                return;
            }

            Util.Trabalho.Iniciar(true);

            // Preparar is called again here instead of reusing the enable-time result, so the item
            // list matches the note at the moment of the click.
            if (!UtilNota_Fiscal_Propria.Tratar_Retorno(Nota_Fiscal_Propria_Forcar_Estoque.Preparar(myNota_Fiscal, out Nota_Fiscal_Propria_Forcar_Estoque.Previa obPrevia)))
            {
                return;
            }

            clsAlmoxarifado objAlmoxarifado;
            // The block is disposed when the dialog closes, so the chosen warehouse is copied out
            // before leaving the using scope.
            using (uscNota_Fiscal_Propria_Outros_Forcar_Estoque obBloco = new uscNota_Fiscal_Propria_Outros_Forcar_Estoque())
            {
                Util.Trabalho.Iniciar(true);

                if (!UtilNota_Fiscal_Propria.Tratar_Retorno(obBloco.Carregar(obPrevia)))
                {
                    return;
                }

                BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios obFormulario_Forcar = new Componentes.CALTARIXFormularios.CALTARIXFormularios();
                // The dialog accepts only when Conferir returns an empty string; any other text is
                // shown as the reason it cannot close.
                obFormulario_Forcar.CALTARIX_Formulario_Generico_Validar += (s, e) =>
                {
                    string strMsn_Nao_Conferida = obBloco.Conferir();
                    e.CALTARIX_Preenchido = strMsn_Nao_Conferida == string.Empty;
                    e.CALTARIX_Mensagem_Nao_Preenchimento = strMsn_Nao_Conferida;
                };

                // Cancelling here returns before Forcar, so nothing is written.
                if (!obFormulario_Forcar.CALTARIX_Exibir_Janela_UserControl("Forçar Movimentação de Estoque",
                        $"Os {obPrevia.Itens.Count} item(ns) abaixo estão sem movimentação de estoque. Escolha o almoxarifado em que serão lançados. Ao confirmar, a alteração é gravada na hora, sem depender do Salvar da nota.",
                        obBloco, new System.Drawing.Size(960, 560), new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10)))
                {
                    return;
                }

                objAlmoxarifado = obBloco.Almoxarifado;
            }

            BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios obConfirmacao = new Componentes.CALTARIXFormularios.CALTARIXFormularios();
            // A second, critical confirmation; declining it also returns before Forcar.
            if (!obConfirmacao.CALTARIX_Exibir_Confirmacao_Critica("Forçar Movimentação de Estoque",
                    $"{obPrevia.Itens.Count} item(ns) da nota {obPrevia.Numero} serão lançados no estoque do almoxarifado {objAlmoxarifado.Descricao}. " +
                    "Cada lançamento fica ligado ao item da nota e registrado no log."))
            {
                return;
            }

            Util.Trabalho.Iniciar(true);

            // Forcar reports how many items were posted and the lot-controlled items that still
            // need a lot assigned.
            if (!UtilNota_Fiscal_Propria.Tratar_Retorno(Nota_Fiscal_Propria_Forcar_Estoque.Forcar(myNota_Fiscal, objAlmoxarifado, strAcao, out int nLancados, out List<string> lstLote)))
            {
                return;
            }

            string strMensagem = $"{nLancados} item(ns) lançados no estoque. Confira a movimentação na ficha kardex.";
            if (lstLote.Count > 0)
            {
                // Example: lstLote {"A","B"} appends a blank line, the hint, then "- A" and "- B"
                // on separate lines.
                strMensagem += "\r\n\r\nEstes itens são de produto com lote. Identifique o lote de cada um pelo botão Lotes da ficha kardex:\r\n- " + string.Join("\r\n- ", lstLote);
            }

            BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios obFormulario = new Componentes.CALTARIXFormularios.CALTARIXFormularios();
            obFormulario.CALTARIX_Exibir_Mensagem_Longa("Forçar Movimentação de Estoque", strMensagem);

            // Reached only on success, so the host reloads the note only after stock has actually
            // been posted.
            Nota_Alterada?.Invoke(this, EventArgs.Empty);
        }

        private void Carregar_Tipos_Nota()
        {
            // The combo is reused across loads; it is never refilled.
            if (myTipo_Nota_Carregado)
            {
                return;
            }

            ConexaoSqlClient obConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                comboBoxEdit_Tipo_Nota.CALTARIX_Carregar_Tipo_Pedido_Venda(obConexao, true, "<SEM TIPO DEFINIDO>");
                // The flag is set only after a successful fill, so a failure lets the next
                // Carregar try again.
                myTipo_Nota_Carregado = true;
            }
            finally
            {
                // Runs even if loading throws, closing the connection only when it is open.
                if (obConexao.Estado_Conexao == ConnectionState.Open)
                {
                    obConexao.Fechar();
                }
            }
        }

        #endregion
    }
}

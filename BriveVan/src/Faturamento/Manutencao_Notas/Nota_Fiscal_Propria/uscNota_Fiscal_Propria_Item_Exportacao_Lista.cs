/*
 * Lists the export entries of one invoice item in a grid and opens a detail dialog to add, view,
 * change or remove one. It runs in one of two modes: after Carregar it reads rows through a stored
 * procedure keyed by the item key and saves through Nota_Fiscal_Propria_Item_Comercio_Exterior,
 * and after Carregar_Memoria it edits the caller's list and sets Alterou_Memoria. Atualizar_Grid
 * picks the mode by whether myMemoria is non-null, and Carregar does not clear it. In memory mode
 * the GridCol_ID column holds each entry's list index, which Abrir and Remover use to find it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;
using static BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Item_Comercio_Exterior;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout.Utils;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    /// <summary>
    /// Sub-grid de Informações de Exportação do item - grupo detExport da NF-e.
    /// Quando carregado por <see cref="Carregar_Memoria"/>, opera sobre a lista em memória.
    /// </summary>
    public partial class uscNota_Fiscal_Propria_Item_Exportacao_Lista : DevExpress.XtraEditors.XtraUserControl
    {
        #region "Declarações Privadas"
        private BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria myNota_Fiscal;
        /// <summary>
        /// Caches a passed alteration check so it runs at most once per control; a failed check is
        /// not cached and runs again on the next save.
        /// </summary>
        private bool myDiretiva_Conferida;
        /// <summary>
        /// Non-null selects memory mode; it holds the caller's own list object, so changes made
        /// here are seen by the caller.
        /// </summary>
        private List<Exportacao> myMemoria;
        #endregion

        #region "Propriedades Públicas"
        private string myItem_Pkey = string.Empty;
        /// <summary>
        /// Starts true, so before any load the dialog opens read-only and Remover does nothing.
        /// </summary>
        private bool myConsulta = true;
        /// <summary>
        /// Set to true after any add, change or removal in memory mode and never reset by this
        /// control.
        /// </summary>
        public bool Alterou_Memoria { get; private set; }
        #endregion

        #region "Construtor"
        public uscNota_Fiscal_Propria_Item_Exportacao_Lista()
        {
            InitializeComponent();

            gridView_Exportacao.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.True,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.True
            });

            // Adicionar passes null to Abrir to mean a new entry; a double-click goes through
            // Alterar, which does nothing without a focused row.
            simpleButton_Adicionar.Click += new EventHandler((s, e) => { Abrir(null); });
            simpleButton_Alterar.Click += new EventHandler((s, e) => { Alterar(); });
            simpleButton_Remover.Click += new EventHandler((s, e) => { Remover(); });
            gridView_Exportacao.DoubleClick += new EventHandler((s, e) => { Alterar(); });
        }
        #endregion

        #region "Métodos Públicos"
        public void Carregar(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria objNota_Fiscal, string sItem_Pkey)
        {
            myNota_Fiscal = objNota_Fiscal;
            myItem_Pkey = (sItem_Pkey ?? string.Empty).Trim();
            // Read-only when there is no invoice or it disallows editing; the Alterar button stays
            // enabled but reads "Consultar" so entries can still be viewed.
            myConsulta = objNota_Fiscal == null || !objNota_Fiscal.Permite_Editar;

            simpleButton_Adicionar.Enabled = !myConsulta;
            simpleButton_Remover.Enabled = !myConsulta;
            simpleButton_Alterar.Text = myConsulta ? "Consultar" : "Alterar";

            Atualizar_Grid();
        }

        public void Carregar_Memoria(List<Exportacao> lstExportacoes)
        {
            myMemoria = lstExportacoes;
            myNota_Fiscal = null;
            // Memory mode is always editable, whatever the invoice state.
            myConsulta = false;

            simpleButton_Adicionar.Enabled = true;
            simpleButton_Remover.Enabled = true;
            simpleButton_Alterar.Text = "Alterar";

            Atualizar_Grid();
        }
        #endregion

        #region "Métodos Privados"
        private void Atualizar_Grid()
        {
            // Memory mode rebuilds the table from the list on every call, giving each row its
            // position as ID (the third entry gets 2), so the grid must be refreshed after every
            // list change to keep IDs matching positions.
            if (myMemoria != null)
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("GridCol_ID", typeof(int));
                dt.Columns.Add("GridCol_Drawback", typeof(string));
                dt.Columns.Add("GridCol_Registro", typeof(string));
                dt.Columns.Add("GridCol_Chave", typeof(string));
                dt.Columns.Add("GridCol_Quantidade", typeof(decimal));

                for (int i = 0; i < myMemoria.Count; i++)
                {
                    dt.Rows.Add(i, myMemoria[i].Drawback, myMemoria[i].Registro, myMemoria[i].Chave, myMemoria[i].Quantidade);
                }

                gridControl_Exportacao.DataSource = dt;
                return;
            }

            // The first table of the returned data set becomes the grid source, and the connection
            // is closed in finally even when the procedure throws.
            CALTARIX.ConexaoSqlClient objBanco_Dados = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_uscNota_Fiscal_Propria_Item_Exportacao_Atualizar_Grid");
                objStored_Procedure.Adicionar_Parametro("@fiot_pkey", SqlDbType.Char, myItem_Pkey);
                objBanco_Dados.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                gridControl_Exportacao.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];
            }
            finally
            {
                if (objBanco_Dados.Estado_Conexao == ConnectionState.Open)
                {
                    objBanco_Dados.Fechar();
                }
            }
        }

        /// <summary>
        /// Crítica de alteração do sub-grid de Informações de Exportação do item.
        /// Retorna true se a alteração (salvar) pode continuar.
        /// </summary>
        private bool Conferir_Diretiva(string sMetodo)
        {
            if (myDiretiva_Conferida)
                return true;

            // The check receives the full type name plus the method, for example
            // "...uscNota_Fiscal_Propria_Item_Exportacao_Lista.Abrir()".
            myDiretiva_Conferida = UtilNota_Fiscal_Propria.Conferir_Diretiva_Alteracao(this.GetType().FullName + "." + sMetodo + "()");
            return myDiretiva_Conferida;
        }

        private void Alterar()
        {
            DataRow drExportacao = gridView_Exportacao.GetFocusedDataRow();

            if (drExportacao != null)
            {
                Abrir(drExportacao);
            }
        }

        private void Abrir(DataRow drExportacao)
        {
            Exportacao objExportacao;
            bool bCancelar;

            // The detail control is disposed at the end of this block, so its Dados is read inside
            // it.
            using (uscNota_Fiscal_Propria_Item_Exportacao objDetalhe = new uscNota_Fiscal_Propria_Item_Exportacao())
            {
                if (drExportacao == null)
                {
                    // A new entry starts with a null ID, empty texts and zero quantity.
                    objDetalhe.Carregar(null, string.Empty, string.Empty, string.Empty, decimal.Zero, myConsulta);
                }
                else
                {
                    // For an existing row the ID is the list index in memory mode and the row's
                    // database ID otherwise.
                    objDetalhe.Carregar(
                        System.Convert.ToInt32(drExportacao["GridCol_ID"]),
                        drExportacao["GridCol_Drawback"].ToString(),
                        drExportacao["GridCol_Registro"].ToString(),
                        drExportacao["GridCol_Chave"].ToString(),
                        System.Convert.ToDecimal(drExportacao["GridCol_Quantidade"]),
                        myConsulta
                    );
                }

                CALTARIXFormularios objFormulario = new CALTARIXFormularios();
                // The dialog accepts only when Conferir returns an empty string; any other text is
                // shown as the message.
                objFormulario.CALTARIX_Formulario_Generico_Validar += new EventHandler<CALTARIXFormularios.CALTARIX_Formulario_Generico_Validar_EventArgs>((s, e) =>
                    {
                        string sValidacao = objDetalhe.Conferir();
                        e.CALTARIX_Preenchido = sValidacao == string.Empty;
                        e.CALTARIX_Mensagem_Nao_Preenchimento = sValidacao;
                    });

                string sDescricao = myConsulta ? "Somente consulta: a nota fiscal não pode ser alterada."
                                               : "Informação de exportação do item (grupo detExport da NF-e): o drawback ou, na exportação indireta, o registro, a chave e a quantidade.";

                // The returned flag must be true for the entered data to be applied below.
                bCancelar = objFormulario.CALTARIX_Exibir_Janela_UserControl("Detalhe da Exportação", sDescricao, objDetalhe, new Size(820, 200), new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10));
                objExportacao = objDetalhe.Dados;
            }

            // Nothing is stored when the flag is false or the control is read-only.
            if (!bCancelar || myConsulta)
            {
                return;
            }

            if (myMemoria != null)
            {
                // A null or out-of-range ID appends; with three entries, ID 1 replaces the second
                // and a new entry (null, so -1) goes to the end. The ID is cleared so stored
                // entries carry no index.
                int iIndice = objExportacao.ID ?? -1;
                objExportacao.ID = null;

                if (iIndice >= 0 && iIndice < myMemoria.Count)
                {
                    myMemoria[iIndice] = objExportacao;
                }
                else
                {
                    myMemoria.Add(objExportacao);
                }

                Alterou_Memoria = true;
                Atualizar_Grid();
                return;
            }

            // Database mode runs the alteration check before saving, and on a failed save the grid
            // is not refreshed.
            if (!Conferir_Diretiva("Abrir"))
            {
                return;
            }

            Util.Trabalho.Iniciar(true);

            if (!UtilNota_Fiscal_Propria.Tratar_Retorno(Nota_Fiscal_Propria_Item_Comercio_Exterior.Salvar_Exportacao(myNota_Fiscal, myItem_Pkey, objExportacao)))
            {
                return;
            }

            Atualizar_Grid();
        }

        private void Remover()
        {
            DataRow drExportacao = gridView_Exportacao.GetFocusedDataRow();

            // With no focused row or in read-only mode nothing is asked or removed.
            if (drExportacao == null || myConsulta)
            {
                return;
            }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a remoção da informação de exportação?") == DialogResult.No)
            {
                return;
            }

            if (myMemoria != null)
            {
                // Removal by index shifts later entries down; the rebuild below gives them new
                // IDs.
                myMemoria.RemoveAt(System.Convert.ToInt32(drExportacao["GridCol_ID"]));
                Alterou_Memoria = true;
                Atualizar_Grid();
                return;
            }

            if (!Conferir_Diretiva("Remover"))
            {
                return;
            }

            Util.Trabalho.Iniciar(true);

            // Database removal passes the row's ID from GridCol_ID.
            if (!UtilNota_Fiscal_Propria.Tratar_Retorno(Nota_Fiscal_Propria_Item_Comercio_Exterior.Remover_Exportacao(myNota_Fiscal, myItem_Pkey, System.Convert.ToInt32(drExportacao["GridCol_ID"]))))
            {
                return;
            }

            Atualizar_Grid();
        }
        #endregion
    }
}

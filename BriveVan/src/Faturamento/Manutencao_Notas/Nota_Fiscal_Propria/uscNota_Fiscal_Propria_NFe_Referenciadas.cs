/*
 * Shows the documents that a self-issued invoice references, in one of two groups picked by Tipo,
 * and lets the user add to or clear that group. The control has two modes. Carregar binds a saved
 * invoice and reads its rows from a stored procedure. Carregar_Memoria binds a list of Referencia
 * owned by the caller and keeps a local DataTable in step with it. The two button handlers,
 * Referenciar and Limpar, check whether myMemoria is set: in memory mode they edit the list
 * directly, and otherwise they open the selection dialog or call the business clear method and
 * then reload the grid.
 */
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.DFe.Nota_Fiscal_Propria;
using static BriveVan.Negocios.Faturamento.Nota_Fiscal_Propria_Inclusao;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    public partial class uscNota_Fiscal_Propria_NFe_Referenciadas : DevExpress.XtraEditors.XtraUserControl
    {
        public enum eTipo
        {
            NFref,
            gPagAntecipado
        }

        private eTipo myTipo;
        public eTipo Tipo
        {
            get { return myTipo; }
            // The setter only changes the grid caption and does not reload rows, so Tipo should be
            // set before Carregar or Carregar_Memoria, which read it when they load.
            set
            {
                myTipo = value;
                if (myTipo == eTipo.NFref)
                {
                    layoutControlItem_Referenciadas.Text = "Documento Referenciado <NFref> | <refNFe>:";
                }
                else
                {
                    layoutControlItem_Referenciadas.Text = "Documento Referenciado - Notas de antecipação de pagamento <gPagAntecipado> | <refNFe>:";
                }
            }
        }

        /// <summary>
        /// Set by Carregar and cleared by Carregar_Memoria. The mode is decided by whether
        /// myMemoria is null, not by this field.
        /// </summary>
        private BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria myNota_Fiscal;
        /// <summary>
        /// The caller's list, held by reference, so additions and removals in memory mode change
        /// the caller's list. It may hold entries of both groups.
        /// </summary>
        private List<Referencia> myMemoria;
        /// <summary>
        /// Grid rows that mirror only the current group's entries in myMemoria. Its column names
        /// match the designer FieldNames so the grid columns bind.
        /// </summary>
        private DataTable myGrid_Memoria;

        public uscNota_Fiscal_Propria_NFe_Referenciadas()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Referenciadas, new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False
            });

            // Assigning the default value (NFref) back to Tipo runs the setter, so the caption is
            // right before any caller sets Tipo.
            Tipo = myTipo;

            simpleButton_Referenciar.Click += new System.EventHandler((s, e) => Referenciar());
            simpleButton_Limpar.Click += new System.EventHandler((s, e) => Limpar());
        }

        /// <summary>
        /// The designer creates both buttons disabled, so nothing can be edited until a caller
        /// passes false here.
        /// </summary>
        public void Bloquear(bool bBloquear)
        {
            simpleButton_Referenciar.Enabled = !bBloquear;
            simpleButton_Limpar.Enabled = !bBloquear;
        }

        private BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Referencias.eGrupo Grupo_Negocio()
        {
            return myTipo == eTipo.NFref
                ? BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Referencias.eGrupo.NFref
                : BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria_Referencias.eGrupo.gPagAntecipado;
        }

        /// <summary>
        /// Memory mode is checked first and skips the directive check. In saved mode, nothing
        /// happens without a loaded invoice or when Conferir_Diretiva_Alteracao refuses. A dialog
        /// error is reported and stops the method, and the grid reloads only when the dialog
        /// returns OK.
        /// </summary>
        private void Referenciar()
        {
            if (myMemoria != null)
            {
                Referenciar_Memoria();
                return;
            }

            if (myNota_Fiscal == null) return;

            if (!UtilNota_Fiscal_Propria.Conferir_Diretiva_Alteracao(GetType().FullName + ".Referenciar()")) return;

            DialogResult resultado;
            try
            {
                using (frmNota_Fiscal_Propria_Referenciar tela = new frmNota_Fiscal_Propria_Referenciar())
                {
                    tela.Carregar(myNota_Fiscal, Grupo_Negocio());
                    resultado = tela.ShowDialog(this);
                }
            }
            catch (System.Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
                return;
            }

            if (resultado == DialogResult.OK) Recarregar();
        }

        /// <summary>
        /// In saved mode this returns before asking anything if the grid is empty or the directive
        /// check fails. The confirmation wording depends on the group.
        /// </summary>
        private void Limpar()
        {
            if (myMemoria != null)
            {
                Limpar_Memoria();
                return;
            }

            if (myNota_Fiscal == null) return;

            if (gridView_Referenciadas.RowCount == 0) return;

            if (!UtilNota_Fiscal_Propria.Conferir_Diretiva_Alteracao(GetType().FullName + ".Limpar()")) return;
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(myTipo == eTipo.NFref ? "Confirma a remoção de todas as notas referenciadas?" : "Confirma a remoção de todas as notas de antecipação de pagamento?") == DialogResult.No) return;

            Util.Trabalho.Iniciar(true);

            // The grid is reloaded only when Tratar_Retorno accepts the result.
            Exception iRetorno = Nota_Fiscal_Propria_Referencias.Referenciadas_Limpar(myNota_Fiscal, Grupo_Negocio());
            // The grid is reloaded only when Tratar_Retorno accepts the result of the clear call.
            if (UtilNota_Fiscal_Propria.Tratar_Retorno(iRetorno))
            {
                Recarregar();
            }
        }

        /// <summary>
        /// Wraps Atualizar_Grid so that a load failure after an edit is reported to the user
        /// instead of escaping the button handler.
        /// </summary>
        private void Recarregar()
        {
            try
            {
                Atualizar_Grid();
            }
            catch (System.Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
        }

        /// <summary>
        /// Switches to memory mode and builds a fresh bound table. For example, a list with two
        /// NFref entries and one gPagAntecipado entry, with Tipo set to NFref, gives two rows
        /// numbered 1 and 2.
        /// </summary>
        public void Carregar_Memoria(List<Referencia> lista)
        {
            myNota_Fiscal = null;
            myMemoria = lista;
            myGrid_Memoria = new DataTable();
            myGrid_Memoria.Columns.Add("GridCol_ID", typeof(int));
            myGrid_Memoria.Columns.Add("GridCol_Origem", typeof(string));
            myGrid_Memoria.Columns.Add("GridCol_Numero", typeof(string));
            myGrid_Memoria.Columns.Add("GridCol_Emissao", typeof(DateTime));
            myGrid_Memoria.Columns.Add("GridCol_Chave_Manual", typeof(string));
            myGrid_Memoria.Columns.Add("GridCol_Nossa_Nota_ID", typeof(int));
            myGrid_Memoria.Columns.Add("GridCol_Nota_Terceiros_ID", typeof(int));
            gridControl_Referenciadas.DataSource = myGrid_Memoria;
            Carregar_Memoria_Existentes();
        }

        private void Carregar_Memoria_Existentes()
        {
            Nota_Fiscal_Propria_Referencias.eGrupo grupo = Grupo_Negocio();

            // Returns before opening a connection when the list has no entry for this group,
            // leaving the new table empty but bound.
            if (myMemoria == null || myMemoria.Any(r => r.Grupo == grupo) == false) return;

            CALTARIX.ConexaoSqlClient conec = null;
            try
            {
                conec = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                foreach (Referencia item in myMemoria.Where(x => x.Grupo == grupo))
                {
                    // This is the default origin for an entry with neither ID, which then shows
                    // only its access key and an empty number and date.
                    string origem = "Chave de Acesso";
                    string numero = string.Empty;
                    DateTime? emissao = null;

                    // The own-note ID is checked before the third-party ID, so an entry carrying
                    // both is shown as Nota Própria.
                    if (item.Nota_Propria_ID.HasValue)
                    {
                        clsNota_Fiscal_Propria nota = new clsNota_Fiscal_Propria(Util.Sessao.Sessao_Atual, conec);
                        nota.ID = item.Nota_Propria_ID.Value;
                        nota.Carregar_Colecoes = false;
                        origem = "Nota Própria";
                        // If the note fails to load, the row is still added with its origin but
                        // with a blank number and date.
                        if (nota.Carregar())
                        {
                            numero = nota.Numero.Trim();
                            emissao = nota.Data_Emissao;
                        }
                    }
                    else if (item.Nota_Terceiros_ID.HasValue)
                    {
                        clsNota_Fiscal_Terceiros nota = new clsNota_Fiscal_Terceiros(Util.Sessao.Sessao_Atual, conec);
                        nota.ID = item.Nota_Terceiros_ID.Value;
                        origem = "Nota de Terceiros";
                        if (nota.Carregar())
                        {
                            numero = nota.Numero.Trim();
                            emissao = nota.Data_Emissao;
                        }
                    }

                    DataRow drow = myGrid_Memoria.NewRow();
                    drow["GridCol_ID"] = myGrid_Memoria.Rows.Count + 1;
                    drow["GridCol_Origem"] = origem;
                    drow["GridCol_Numero"] = numero;
                    // DateTime.MinValue is treated like a missing date and shown blank.
                    drow["GridCol_Emissao"] = (emissao.HasValue && emissao.Value > DateTime.MinValue) ? (object)emissao.Value : DBNull.Value;
                    drow["GridCol_Chave_Manual"] = item.Chave ?? string.Empty;
                    drow["GridCol_Nossa_Nota_ID"] = item.Nota_Propria_ID.HasValue ? (object)item.Nota_Propria_ID.Value : DBNull.Value;
                    drow["GridCol_Nota_Terceiros_ID"] = item.Nota_Terceiros_ID.HasValue ? (object)item.Nota_Terceiros_ID.Value : DBNull.Value;

                    myGrid_Memoria.Rows.Add(drow);
                }
            }
            catch (System.Exception ex)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // An exception inside the loop stops further rows and is reported, and the rows
                // already added stay in the grid.
                if (conec != null && conec.Estado_Conexao == ConnectionState.Open) conec.Fechar();
            }
        }

        /// <summary>
        /// Builds a Referencia from the dialog's selection. A Selecao_Origem of "PROPRIA" or
        /// "TERCEIROS" sets the matching ID; any other value leaves both IDs null, so only the key
        /// identifies the document.
        /// </summary>
        private void Referenciar_Memoria()
        {
            using (frmNota_Fiscal_Propria_Referenciar tela = new frmNota_Fiscal_Propria_Referenciar())
            {
                tela.Carregar_Memoria(Grupo_Negocio());
                if (tela.ShowDialog(this) != DialogResult.OK) return;

                Referencia objReferencia = new Referencia()
                {
                    Grupo = Grupo_Negocio(),
                    Nota_Propria_ID = tela.Selecao_Origem == "PROPRIA" ? tela.Selecao_ID : (int?)null,
                    Nota_Terceiros_ID = tela.Selecao_Origem == "TERCEIROS" ? tela.Selecao_ID : (int?)null,
                    Chave = tela.Selecao_Chave_Avulsa
                };

                // Verifica duplicidade na memória
                bool bDuplicado = myMemoria.Any(r =>
                    r.Grupo == objReferencia.Grupo &&
                    ((r.Nota_Propria_ID != null && r.Nota_Propria_ID == objReferencia.Nota_Propria_ID) ||
                     (r.Nota_Terceiros_ID != null && r.Nota_Terceiros_ID == objReferencia.Nota_Terceiros_ID) ||
                     (r.Chave != string.Empty && r.Chave == objReferencia.Chave)));

                // An entry counts as a duplicate when it is in the same group and matches on
                // own-note ID, third-party ID or non-empty key. For example, an existing entry
                // with Nota_Propria_ID 7 blocks a second pick of own note 7 with a warning, and
                // nothing is added.
                if (bDuplicado)
                {
                    Util.Mensagem.Exibir_Aviso("Este documento já está referenciado.");
                    return;
                }

                // The row is filled from the dialog's display values rather than reloaded from the
                // database, so it appears without a query.
                myMemoria.Add(objReferencia);

                DataRow drow = myGrid_Memoria.NewRow();
                drow["GridCol_ID"] = myGrid_Memoria.Rows.Count + 1;
                drow["GridCol_Origem"] = tela.Selecao_Origem_Texto;
                drow["GridCol_Numero"] = tela.Selecao_Numero;
                drow["GridCol_Emissao"] = tela.Selecao_Emissao.HasValue ? (object)tela.Selecao_Emissao.Value : DBNull.Value;
                drow["GridCol_Chave_Manual"] = objReferencia.Chave;
                drow["GridCol_Nossa_Nota_ID"] = objReferencia.Nota_Propria_ID.HasValue ? (object)objReferencia.Nota_Propria_ID.Value : DBNull.Value;
                drow["GridCol_Nota_Terceiros_ID"] = objReferencia.Nota_Terceiros_ID.HasValue ? (object)objReferencia.Nota_Terceiros_ID.Value : DBNull.Value;

                myGrid_Memoria.Rows.Add(drow);
            }
        }

        /// <summary>
        /// Returns silently when the grid is empty. Only the current group's entries are removed
        /// from the shared list, so entries of the other group survive.
        /// </summary>
        private void Limpar_Memoria()
        {
            if (myGrid_Memoria.Rows.Count == 0) return;
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(myTipo == eTipo.NFref ? "Confirma a remoção de todas as notas referenciadas?" : "Confirma a remoção de todas as notas de antecipação de pagamento?") == DialogResult.No) return;

            Nota_Fiscal_Propria_Referencias.eGrupo grupo = Grupo_Negocio();
            myMemoria.RemoveAll(r => r.Grupo == grupo);
            myGrid_Memoria.Rows.Clear();
        }

        /// <summary>
        /// Clearing myMemoria switches the control to saved mode. Unlike Recarregar, this load does
        /// not catch exceptions, so they reach the caller.
        /// </summary>
        public void Carregar(BriveVan.Negocios.DFe.Nota_Fiscal_Propria.Nota_Fiscal_Propria objNota_Fiscal)
        {
            myMemoria = null;
            myNota_Fiscal = objNota_Fiscal;
            Atualizar_Grid();
        }

        private void Atualizar_Grid()
        {
            CALTARIX.ConexaoSqlClient conec = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                CALTARIX.Stored_Procedure objProc = new CALTARIX.Stored_Procedure("sp_uscNota_Fiscal_Propria_NFe_Referenciadas_Atualizar_Grid");
                // The procedure is keyed by the invoice ID from Cabecalho.Nota_Fiscal and filtered
                // by group, with @Tipo set to "NFREF" or "GPAGANTECIPADO".
                objProc.Adicionar_Parametro("@fiou_id", SqlDbType.Int, myNota_Fiscal.Cabecalho.Nota_Fiscal.ID, false);
                objProc.Adicionar_Parametro("@Tipo", SqlDbType.VarChar, myTipo == eTipo.NFref ? "NFREF" : "GPAGANTECIPADO", false);

                conec.Carregar_Stored_Procedure(objProc, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                // The first result table is bound directly, so its column names must match the
                // GridCol_ FieldNames.
                gridControl_Referenciadas.DataSource = objProc.Retorno_DataSet.Tables[0];
            }
            finally
            {
                // The connection is closed even when the procedure call throws, and the exception
                // still goes on to the caller.
                if (conec.Estado_Conexao == ConnectionState.Open) conec.Fechar();
            }
        }
    }
}

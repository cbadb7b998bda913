/*
 * Applies one bulk edit to many supplier records. Alteracao_Massa exits early on an empty key
 * list, on failed permissions or when the user cancels either dialog. Declarar_Dicionario tells
 * the dialog which columns may be edited and how each editor is built and read. Aplicar then runs
 * once for each key, each in its own transaction: it takes a snapshot of the record, updates the
 * Distributor row, takes a second snapshot, registers a Fornecedor_Alterado event and commits. A
 * failed key is rolled back and reported to the batch progress, and the loop moves on to the next
 * key. Editor controls load their lists through Com_Conexao, which closes its connection
 * afterwards.
 */
using BriveVan.Componentes.CALTARIXAlteracaoMassa;
using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BriveVan._Util.Seguranca;
using BriveVan._Componentes._Util;
using BriveVan.Componentes.Filtros;
using DevExpress.XtraEditors;
using Util;

namespace BriveVan.Cadastros.Compras.Manutencao_Fornecedores
{
    public static class clsManutencao_Fornecedores_Acoes
    {
        #region Alteração em Massa

        /// <summary>
        /// Returns true once Aplicar has run, even if some suppliers failed, because those failures
        /// only appear in the batch progress. Returns false when nothing was changed.
        /// </summary>
        public static bool Alteracao_Massa(Form objForm_Pai, List<string> chaves, string sFonte)
        {
            // A null or empty list returns false before any permission check or window is shown.
            if (chaves == null || chaves.Count == 0)
                return false;

            // Both permission codes go into one restriction set and are validated together. If
            // Validar fails, no window is opened.
            clsRestricoes objRestricoes = new clsRestricoes();
            objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_CADFOR_EDITAR");
            objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_CADFOR_ALTERACAO_MASSA");
            if (!objRestricoes.Validar("", "", sFonte))
                return false;

            CALTARIXAlteracaoMassa objAlteracao = new CALTARIXAlteracaoMassa();
            Declarar_Dicionario(objAlteracao);

            // The message uses chaves.Count, so three marked rows read "nos 3 fornecedor(es)". A
            // false result means the user closed the dialog.
            if (!objAlteracao.CALTARIX_Exibir_Janela("Alteração em Massa de Fornecedores",
                string.Format("Os campos adicionados abaixo serão gravados nos {0} fornecedor(es) marcado(s) no grid.", chaves.Count)))
                return false;

            // A second confirmation that shows the count with the plural and singular nouns.
            // Refusing it also returns false.
            if (!objAlteracao.CALTARIX_Confirmar_Aplicacao(chaves.Count, "fornecedores", "fornecedor"))
                return false;

            // Aplicar reads the items the user added to objAlteracao, so it must run only after
            // both dialogs return true.
            Aplicar(objForm_Pai, chaves, objAlteracao, sFonte);
            return true;
        }

        /// <summary>
        /// Each entry sets a label, help text, target column and SQL type. The Controle variant
        /// also takes a factory that builds the editor and a reader that turns it back into a
        /// Dicionario. The flag after the reader is false only for Situação.
        /// </summary>
        private static void Declarar_Dicionario(CALTARIXAlteracaoMassa objAlteracao)
        {
            // Situação cadastral: sem Aplicar Vazio, sempre escolher uma situação
            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Situação", "Situação cadastral. Para inativar os fornecedores marcados, escolha \"Inativo\".", "dist_status", SqlDbType.Char, () => Criar_Combo((objConexao, objCombo) => _ComboBoxEdit.Carregar_Fornecedor_Situacoes(objConexao, objCombo, false, "<NÃO DEFINIDO>")), Ler_Combo, false, "");

            // FKeys Nullable (dist_sitfo_id, dist_ramo_fkey, dist_carr_fkey, dist_tall_fkey): aceitam aplicar vazio explicito
            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Situação de Fornecimento", "Situação de fornecimento do fornecedor. Use o botão Aplicar Vazio para deixar sem situação de fornecimento.", "dist_sitfo_id", SqlDbType.Int, () => Criar_Combo((objConexao, objCombo) => _ComboBoxEdit.Carregar_Situacao_Fornecimento(objConexao, objCombo, false, "<NÃO DEFINIDO>")), Ler_Combo, true, "");
            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Ramo de Atividade", "Ramo de atividade do fornecedor. Use o botão Aplicar Vazio para deixar sem ramo.", "dist_ramo_fkey", SqlDbType.Char, () => Criar_Combo((objConexao, objCombo) => _ComboBoxEdit.Carregar_Ramo_Atividade(objConexao, objCombo, false, "<NÃO DEFINIDO>")), Ler_Combo, true, "");

            // Transportadora sem opção Todos: escolher uma transportadora especifica, ou Aplicar Vazio para deixar sem
            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Transportadora", "Transportadora padrão do fornecedor. Use o botão Aplicar Vazio para deixar sem transportadora.", "dist_carr_fkey", SqlDbType.Char, () =>
            {
                CALTARIXFiltro_Transportadora_searchLookUpEdit objFiltro = new CALTARIXFiltro_Transportadora_searchLookUpEdit();
                objFiltro.CALTARIX_Permitir_Opcao_Todos = false;
                Com_Conexao(objConexao => { objFiltro.CALTARIX_Carregar(objConexao); return true; });
                return objFiltro;
            }, objControle =>
            {
                // When nothing is selected, the reader returns null. Otherwise it pairs the
                // transport ID with the text shown in the search box.
                clsTransportadora objTransp = ((CALTARIXFiltro_Transportadora_searchLookUpEdit)objControle).Transportadora;
                if (objTransp == null)
                    return null;
                return new CALTARIX.Dicionario(objTransp.ID, ((CALTARIXFiltro_Transportadora_searchLookUpEdit)objControle).CALTARIX_Controle_SearchLookUpEdit.Text);
            }, true, "");

            // Condição de Pagamento sem opção Todos e carregada pelo Modo Padrao do Fornecedor
            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Condição de Pagamento", "Condição de pagamento padrão das compras do fornecedor. Use o botão Aplicar Vazio para deixar sem condição.", "dist_tall_fkey", SqlDbType.Char, () =>
            {
                CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit objFiltro = new CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit();
                objFiltro.CALTARIX_Permitir_Opcao_Todos = false;
                // Loads conditions in the distributor default mode for suppliers, again inside
                // Com_Conexao.
                Com_Conexao(objConexao => { objFiltro.CALTARIX_Carregar(objConexao, CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit.eModo.PorModoDistribuidor_Padrao_ParaFornecedor, false); return true; });
                return objFiltro;
            }, objControle =>
            {
                // Same rule as for the transport: null when nothing is selected, otherwise the ID
                // plus the displayed text.
                clsCondicao_Pagamento objCondPagto = ((CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit)objControle).Condicao_Pagamento;
                if (objCondPagto == null)
                    return null;
                return new CALTARIX.Dicionario(objCondPagto.ID, ((CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit)objControle).CALTARIX_Controle_SearchLookUpEdit.Text);
            }, true, "");

            // Percentuais com o editor padrão
            objAlteracao.CALTARIX_Adicionar_Dicionario("IPI Padrão", "Percentual de IPI padrão das compras do fornecedor.", "dist_ipi_padrao", SqlDbType.Decimal);
            objAlteracao.CALTARIX_Adicionar_Dicionario("ICMS Padrão", "Percentual de ICMS padrão das compras do fornecedor.", "dist_icms_padrao", SqlDbType.Decimal);

            // Lead Time (numero de dias)
            objAlteracao.CALTARIX_Adicionar_Dicionario("Lead Time", "Prazo de entrega padrão do fornecedor, em dias.", "dist_lead_time", SqlDbType.Int);
        }

        /// <summary>
        /// Shared factory for the simple combos. The caller supplies only the loader that fills the
        /// items.
        /// </summary>
        private static Control Criar_Combo(Action<ConexaoSqlClient, ComboBoxEdit> carregar)
        {
            ComboBoxEdit objCombo = new ComboBoxEdit();
            // Disables text editing so the combo only accepts listed items.
            objCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // The loader runs inside Com_Conexao, so the connection is already closed when the
            // combo is returned. The "return true" exists only to fit Func.
            Com_Conexao(objConexao => { carregar(objConexao, objCombo); return true; });
            return objCombo;
        }

        private static CALTARIX.Dicionario Ler_Combo(Control objControle)
        {
            // The cast expects a control created by Criar_Combo.
            return BriveVan.Componentes.Extensoes.ExtComboBoxEdit.CALTARIX_Pegar_Item(((ComboBoxEdit)objControle));
        }

        /// <summary>
        /// Opens a connection from Logon.String_Conexao, runs the delegate and returns its result.
        /// The finally block closes the connection if it is open, whether the delegate returns or
        /// throws. Exceptions still reach the caller.
        /// </summary>
        private static T Com_Conexao<T>(Func<ConexaoSqlClient, T> executar)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);
                return executar(objConexao);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        private static void Aplicar(Form objForm_Pai, List<string> chaves, CALTARIXAlteracaoMassa objAlteracao, string sFonte)
        {
            // Builds one summary from the chosen items. Items A with value X and B with value Y
            // give "Alteração em massa: A = X, B = Y". The same text goes on every supplier's
            // event.
            List<string> lstCampos = new List<string>();
            foreach (CALTARIXAlteracaoMassa.ItemValor objItem in objAlteracao.CALTARIX_Itens)
                lstCampos.Add(objItem.Campo + " = " + objItem.DisplayValue);
            string sInfo = "Alteração em massa: " + string.Join(", ", lstCampos);

            // The progress window is sized to the key count. Each key below increments it once,
            // with either OK or Erro.
            Trabalho.Lote.Iniciar(objForm_Pai, chaves.Count, "Alterando fornecedores, aguarde...");

            ConexaoSqlClient objConexao = null;
            try
            {
                // A single connection serves every key, but each key gets its own transaction, so
                // a failure undoes only that supplier.
                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                foreach (string sChave in chaves)
                {
                    try
                    {
                        objConexao.Transacao_Begin();

                        // Carrega o estado anterior para o evento Fornecedor_Alterado
                        DataSet objDados_Old = Carregar_Fornecedor_Log(objConexao, sChave);

                        SQLEdit objSQL = new SQLEdit();
                        // UPDATE on Distributor for the row whose dist_pkey equals the key. Single
                        // quotes are doubled, so a key O'X is written as 'O''X'.
                        objSQL.Edit("Distributor", "WHERE dist_pkey = '" + (sChave ?? "").Replace("'", "''") + "'", SQLEdit.eType.Tipo_Update);
                        // Raw passes GETDATE() as an SQL expression instead of a quoted string, so
                        // the timestamp comes from the server.
                        objSQL.Fd("dist_upda_date", "GETDATE()", SQLEdit.eSQLEdit_DataType.Raw);
                        objSQL.Fd("dist_cuse_fkey", Logon.Usuario_Logado.ID);
                        // The user's chosen columns are added after the fixed update date and user
                        // columns.
                        objAlteracao.CALTARIX_Preencher_SQLEdit(objSQL);
                        objSQL.CreateSQL();
                        objConexao.Executar_Sql(objSQL.SQL);

                        // Estado posterior para o log de evento
                        DataSet objDados_New = Carregar_Fornecedor_Log(objConexao, sChave);

                        clsCALTARIX_Evento_Params_Full objPar = new clsCALTARIX_Evento_Params_Full();
                        objPar.Fonte = sFonte;
                        objPar.Info_Observacoes = sInfo;
                        // Documento drops the first two characters of the key, so "01123" becomes
                        // "123". Info_Chave keeps the full key.
                        objPar.Documento = sChave.Substring(2);
                        objPar.Info_Chave = sChave;

                        // The event is written on the same connection inside the open transaction,
                        // so it commits or rolls back together with the update.
                        clsCALTARIX_Evento.Registrar_Evento(Sessao.Sessao_Atual, objConexao, BriveVan.Objetos.Eventos.eEventos.Fornecedor_Alterado, objPar, null, objDados_Old, objDados_New);

                        objConexao.Transacao_Commit();
                        Trabalho.Lote.Incrementar(BriveVan._Util.frmBatch_Work.eSit.OK, "Fornecedor " + sChave.Substring(2) + " alterado");
                    }
                    catch (Exception ex)
                    {
                        // Rollback runs only while a transaction is open. If Transacao_Begin
                        // itself failed, there is nothing to roll back.
                        if (objConexao.Em_Transacao)
                            objConexao.Transacao_Rollback();
                        Trabalho.Lote.Incrementar(BriveVan._Util.frmBatch_Work.eSit.Erro, "Fornecedor " + sChave.Substring(2) + ": " + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached only for errors outside the per-key handler, such as creating the
                // connection. It adds one error entry, and the remaining keys are not processed.
                Trabalho.Lote.Incrementar(BriveVan._Util.frmBatch_Work.eSit.Erro, ex.Message);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }

            // Runs after the finally block, so the progress is closed whether the keys succeeded
            // or failed.
            Trabalho.Lote.Descansar("Alteração em massa concluída");
        }

        // Carrega o fornecedor como DataSet para os parametros do evento
        private static DataSet Carregar_Fornecedor_Log(ConexaoSqlClient objConexao, string chave)
        {
            // Loads the supplier by key into a DataSet. Both calls run inside the transaction, so
            // the second snapshot sees the uncommitted update.
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_clsFornecedor_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Char, chave);
            objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.eTR_DataSet);
            return objSP.Retorno_DataSet;
        }

        #endregion
    }
}

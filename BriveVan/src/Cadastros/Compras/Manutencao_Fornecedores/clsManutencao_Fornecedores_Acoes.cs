/*
 * Runs a mass update of the suppliers whose keys were selected in a grid. Alteracao_Massa checks
 * two edit permissions, declares the fields that may be changed on a CALTARIXAlteracaoMassa
 * object, shows its window and asks for confirmation, and only then calls Aplicar. Aplicar updates
 * each key in its own transaction on one shared connection, loads the record before and after the
 * update so the logged event can hold both, and reports each key's outcome to the batch progress
 * window. Com_Conexao supplies short-lived connections that are used only to fill the lookup
 * editors with their options.
 */
using System;
using System.Collections.Generic;
using System.Data;
using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Componentes.CALTARIXAlteracaoMassa;
using BriveVan.Componentes.Extensoes;
using BriveVan._Util.Seguranca;
using DevExpress.XtraDialogs;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace BriveVan.Cadastros.Compras.Manutencao_Fornecedores
{
    public static class clsManutencao_Fornecedores_Acoes
    {
        /// <summary>
        /// Returns true once Aplicar has run, even if some keys failed, because per-key errors go
        /// to the progress window instead of being thrown. It returns false for a null or empty key
        /// list, a failed permission check, a closed window or a refused confirmation.
        /// </summary>
        public static bool Alteracao_Massa(Form objForm_Pai, List<string> chaves, string sFonte)
        {
            if (chaves == null || chaves.Count == 0)
            {
                return false;
            }

            clsRestricoes objRestricoes = new clsRestricoes();
            objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_CADFOR_EDITAR");
            objRestricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_CADFOR_ALTERACAO_MASSA");
            // Both permission codes are registered first, and the method returns false when
            // Validar does not succeed.
            if (!objRestricoes.Validar(string.Empty, string.Empty, sFonte, "") == true) { return false; }

            CALTARIXAlteracaoMassa objAlteracao = new CALTARIXAlteracaoMassa();
            Declarar_Dicionario(objAlteracao);
            // The count is put into the message, so with 3 keys the text reads "...nos 3
            // fornecedor(es) marcado(s)...".
            if (objAlteracao.CALTARIX_Exibir_Janela("Alteração em Massa de Fornecedores", string.Format("Os campos adicionados abaixo serão gravados nos {0} fornecedor(es) marcado(s) no grid.", chaves.Count)) == false)
            {
                return false;
            }
            // This second confirmation also receives the count, along with plural and singular
            // nouns for the message.
            if (objAlteracao.CALTARIX_Confirmar_Aplicacao(chaves.Count, "fornecedores", "fornecedor") == false)
            {
                return false;
            }

            Aplicar(objForm_Pai, chaves, objAlteracao, sFonte);
            return true;
        }

        /// <summary>
        /// Each control entry takes a caption, help text, column name and SQL type. It also takes a
        /// factory that builds and loads the editor and a reader that turns the editor into a
        /// Dicionario, followed by a flag. The flag is false only for Situação, the one entry whose
        /// help text does not offer Aplicar Vazio.
        /// </summary>
        private static void Declarar_Dicionario(CALTARIXAlteracaoMassa objAlteracao)
        {
            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Situação", "Situação cadastral. Para inativar os fornecedores marcados, escolha \"Inativo\".", "dist_status", SqlDbType.Char, delegate
            {
                return Criar_Combo((objConexao, objCombo) => { _Componentes._Util._ComboBoxEdit.Carregar_Fornecedor_Situacoes(objConexao, objCombo, false, "<NÃO DEFINIDO>"); });
            }, Ler_Combo, false, "");

            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Situação de Fornecimento", "Situação de fornecimento do fornecedor. Use o botão Aplicar Vazio para deixar sem situação de fornecimento.", "dist_sitfo_id", SqlDbType.Int, delegate
            {
                return Criar_Combo((objConexao, objCombo) => { _Componentes._Util._ComboBoxEdit.Carregar_Situacao_Fornecimento(objConexao, objCombo, false, "<NÃO DEFINIDO>"); });
            }, Ler_Combo, true, "");

            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Ramo de Atividade", "Ramo de atividade do fornecedor. Use o botão Aplicar Vazio para deixar sem ramo.", "dist_ramo_fkey", SqlDbType.Char, delegate
            {
                return Criar_Combo((objConexao, objCombo) => { _Componentes._Util._ComboBoxEdit.Carregar_Ramo_Atividade(objConexao, objCombo, false, "<NÃO DEFINIDO>"); });
            }, Ler_Combo, true, "");

            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Transportadora", "Transportadora padrão do fornecedor. Use o botão Aplicar Vazio para deixar sem transportadora.", "dist_carr_fkey", SqlDbType.Char, delegate
            {
                var objFiltro = new Componentes.Filtros.CALTARIXFiltro_Transportadora_searchLookUpEdit();
                objFiltro.CALTARIX_Permitir_Opcao_Todos = false;
                // Loading runs inside Com_Conexao so the connection is closed afterwards; the
                // lambda returns true only to fit the Func signature.
                Com_Conexao(objConexao => { objFiltro.CALTARIX_Carregar(objConexao); return true; });
                return objFiltro;
            }, objControle =>
            {
                var objFiltro = (Componentes.Filtros.CALTARIXFiltro_Transportadora_searchLookUpEdit)objControle;
                var objTransportadora = objFiltro.Transportadora;
                // When no transporter is chosen the reader returns null instead of a Dicionario.
                if (objTransportadora == null) { return null; }

                return new Dicionario(objTransportadora.ID, objFiltro.CALTARIX_Controle_SearchLookUpEdit.Text);
            }, true, "");

            objAlteracao.CALTARIX_Adicionar_Dicionario_Controle("Condição de Pagamento", "Condição de pagamento padrão das compras do fornecedor. Use o botão Aplicar Vazio para deixar sem condição.", "dist_tall_fkey", SqlDbType.Char, delegate
            {
                var objFiltro = new Componentes.Filtros.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit();
                objFiltro.CALTARIX_Permitir_Opcao_Todos = false;
                // The Apenas_Compra mode restricts the list to purchase payment conditions.
                Com_Conexao(objConexao => { objFiltro.CALTARIX_Carregar(objConexao, Componentes.Filtros.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit.eModo.Apenas_Compra, false); return true; });
                return objFiltro;
            }, objControle =>
            {
                var objFiltro = (Componentes.Filtros.CALTARIXFiltro_Condicao_Pagto_searchLookUpEdit)objControle;
                var objCondicao = objFiltro.Condicao_Pagamento;
                if (objCondicao == null) { return null; }

                return new Dicionario(objCondicao.ID, objFiltro.CALTARIX_Controle_SearchLookUpEdit.Text);
            }, true, "");

            // These three fields have no factory or reader: two decimal percentages and one whole
            // number of days.
            objAlteracao.CALTARIX_Adicionar_Dicionario("IPI Padrão", "Percentual de IPI padrão das compras do fornecedor.", "dist_ipi_padrao", SqlDbType.Decimal);
            objAlteracao.CALTARIX_Adicionar_Dicionario("ICMS Padrão", "Percentual de ICMS padrão das compras do fornecedor.", "dist_icms_padrao", SqlDbType.Decimal);
            objAlteracao.CALTARIX_Adicionar_Dicionario("Lead Time", "Prazo de entrega padrão do fornecedor, em dias.", "dist_lead_time", SqlDbType.Int);
        }

        /// <summary>
        /// Typing is disabled so that only items put in by the loader can be chosen. The loader
        /// runs inside Com_Conexao, which closes the connection once the items are in.
        /// </summary>
        private static Control Criar_Combo(Action<ConexaoSqlClient, ComboBoxEdit> carregar)
        {
            var objCombo = new ComboBoxEdit();
            objCombo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            Com_Conexao(objConexao => { carregar(objConexao, objCombo); return true; });
            return objCombo;
        }

        /// <summary>
        /// The cast assumes the control came from Criar_Combo.
        /// </summary>
        private static Dicionario Ler_Combo(Control objControle)
        {
            return ((ComboBoxEdit)objControle).CALTARIX_Pegar_Item();
        }

        /// <summary>
        /// The finally block closes the connection only when it reports Open, and it does so even
        /// when executar throws. If the constructor throws, objConexao stays null and nothing is
        /// closed.
        /// </summary>
        private static T Com_Conexao<T>(Func<ConexaoSqlClient, T> executar)
        {
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                return executar(objConexao);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }

        private static void Aplicar(Form objForm_Pai, List<string> chaves, CALTARIXAlteracaoMassa objAlteracao, string sFonte)
        {
            List<string> descricoes = new List<string>();
            foreach (var objItem in objAlteracao.CALTARIX_Itens)
            {
                // With two items this gives, for example, "Alteração em massa: IPI Padrão = 5,
                // Lead Time = 10"; the same text is logged for every key.
                descricoes.Add(objItem.Campo + " = " + objItem.DisplayValue);
            }
            string sDescricao = "Alteração em massa: " + string.Join(", ", descricoes);

            // The progress window is sized to the key count, and each key increments it once with
            // either OK or Erro.
            Util.Trabalho.Lote.Iniciar(objForm_Pai, chaves.Count, "Alterando fornecedores, aguarde...");
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                foreach (string sPKEY in chaves)
                {
                    try
                    {
                        // Each supplier has its own transaction, so a failure rolls back only that
                        // key and the loop moves on to the next.
                        objConexao.Transacao_Begin();

                        // The snapshot is taken inside the transaction, before the update.
                        DataSet objAntes = Carregar_Fornecedor_Log(objConexao, sPKEY);     //Antes -> Carrega dados antes de editar -> OBS: Este processo é feito para comportar o log

                        SQLEdit objSql = new SQLEdit();
                        // Single quotes in the key are doubled because the key is placed inside a
                        // quoted literal in the WHERE clause.
                        objSql.Edit("Distributor", "WHERE dist_pkey = '" + sPKEY.Replace("'", "''") + "'", SQLEdit.eType.UPDATE);
                        // With the FUNCTION type, GETDATE() is written as an expression and not as
                        // a quoted string.
                        objSql.Fd("dist_upda_date", "GETDATE()", SQLEdit.eSQLEdit_DataType.FUNCTION);
                        objSql.Fd("dist_cuse_fkey", Util.Logon.Usuario_Logado.ID, SQLEdit.eSQLEdit_DataType.STRING);

                        // The field values chosen in the window are added to the same UPDATE,
                        // alongside the date and user columns set above.
                        objAlteracao.CALTARIX_Preencher_SQLEdit(objSql);

                        objSql.CreateSQL();
                        objConexao.Executar_Sql(objSql.SQL);

                        DataSet objDepois = Carregar_Fornecedor_Log(objConexao, sPKEY);    //Depois -> Carrega dados depois de editar -> OBS: Este processo é feito para comportar o log

                        // Documento is the key without its first two characters, the same form
                        // used in the progress messages.
                        clsCALTARIX_Evento_Params_Full argEvento = new clsCALTARIX_Evento_Params_Full() //Registrando o log
                        { Fonte = sFonte, Info_Observacoes = sDescricao, Documento = sPKEY.Substring(2), Info_Chave = sPKEY };

                        // The event is registered on the same connection and transaction, so it is
                        // committed or rolled back together with the update.
                        clsCALTARIX_Evento.Registrar_Evento(Util.Sessao.Sessao_Atual, objConexao, Objetos.Eventos.eEventos.Fornecedor_Alterado, argEvento, null, objAntes, objDepois); //Registra o log

                        objConexao.Transacao_Commit(false);
                        Util.Trabalho.Lote.Incrementar(_Util.frmBatch_Work.eSit.OK, "Fornecedor " + sPKEY.Substring(2) + " alterado");
                    }
                    catch (Exception ex)
                    {
                        // The rollback is guarded because the failure may happen before
                        // Transacao_Begin or after the commit, for example inside Incrementar.
                        if (objConexao.Em_Transacao)
                        {
                            objConexao.Transacao_Rollback();
                        }
                        Util.Trabalho.Lote.Incrementar(_Util.frmBatch_Work.eSit.Erro, "Fornecedor " + sPKEY.Substring(2) + ": " + ex.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors outside the per-key handler, such as a failure to create the connection,
                // end the loop and are reported as a single error line.
                Util.Trabalho.Lote.Incrementar(_Util.frmBatch_Work.eSit.Erro, ex.Message);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }

            // Because this call comes after the try/finally, it runs even when the outer catch has
            // handled an error.
            Util.Trabalho.Lote.Descansar("Alteração em massa concluída");
        }

        /// <summary>
        /// The stored procedure runs on the caller's connection, inside whatever transaction is
        /// open on it, and the result is returned as a DataSet.
        /// </summary>
        private static DataSet Carregar_Fornecedor_Log(ConexaoSqlClient objConexao, string chave)
        {
            Stored_Procedure objSP = new Stored_Procedure("sp_clsFornecedor_Carregar_ID");
            objSP.Adicionar_Parametro("@ID", SqlDbType.Char, chave);

            objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            return objSP.Retorno_DataSet;
        }
    }
}

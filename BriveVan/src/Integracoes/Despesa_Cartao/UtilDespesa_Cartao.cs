/*
 * Opens lookup dialogs so the user can pick a value for a card-expense mapping field, and returns
 * the chosen key in an Escolha result. Selecionar sends Fornecedor, Centro_Custo and
 * Conta_Corrente to their search windows and sends any other field to a plan-of-accounts picker.
 * Escolher_Plano loads that picker from the database, closes the connection, then shows it in a
 * generic window whose validation handler captures the selected ID. Selecionar_Funcionario keeps
 * only the first employee returned. When the user cancels or nothing is chosen, each method
 * returns false and leaves escolha as a fresh default instance.
 */
using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Objetos;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using Negocio_Integracao = BriveVan.Negocios.Integracao.Despesa_Cartao;
using Padding = DevExpress.XtraLayout.Utils.Padding;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;

namespace BriveVan.Integracoes.Despesa_Cartao
{
    public static class UtilDespesa_Cartao
    {
        /// <summary>
        /// Returns true only when a dialog confirms a choice. For Conta_Corrente the numeric
        /// account ID goes into Conta and ID stays empty; for the other cases ID holds the trimmed
        /// key and Conta stays int.MinValue.
        /// </summary>
        public static bool Selecionar(Negocio_Integracao.Despesa_Cartao_Mapeamento.eCampo campo, out Escolha escolha)
        {
            escolha = new Escolha();
            CALTARIXFormularios caltarix = new CALTARIXFormularios();

            switch (campo)
            {
                case Negocio_Integracao.Despesa_Cartao_Mapeamento.eCampo.Fornecedor:
                    if (!caltarix.CALTARIX_Exibir_Buscar_Fornecedor(out clsFornecedor objFornecedor)) { return false; }
                    escolha.ID = objFornecedor.ID.Trim();
                    return true;
                case Negocio_Integracao.Despesa_Cartao_Mapeamento.eCampo.Centro_Custo:
                    if (!caltarix.CALTARIX_Exibir_Buscar_Centro_Custo_Receita(out clsCentro_Custo_Receita objRateio)) { return false; }
                    escolha.ID = objRateio.ID.Trim();
                    return true;
                case Negocio_Integracao.Despesa_Cartao_Mapeamento.eCampo.Conta_Corrente:
                    if (!caltarix.CALTARIX_Exibir_Buscar_Conta_Bancaria(out clsConta_Bancaria objConta_Bancaria)) { return false; }
                    escolha.Conta = objConta_Bancaria.ID;
                    return true;
                default:
                    // Any field value not matched above falls through to the plan-of-accounts
                    // picker.
                    return Escolher_Plano(out escolha);
            }
        }

        private static bool Escolher_Plano(out Escolha escolha)
        {
            escolha = new Escolha();
            var objFiltro = new Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit
            {
                CALTARIX_Permitir_Opcao_Todos = false
            };
            // Declared outside the try so that finally can close it; the connection serves only
            // for loading, since it is closed before the window is shown.
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objFiltro.CALTARIX_Carregar(objConexao, Componentes.Filtros.CALTARIXFiltro_Plano_Contas_searchLookUpEdit.eList_Restricao.Pagar);
            }
            catch (Exception ex)
            {
                // On failure the filter is never placed in a container, so it is disposed here.
                objFiltro.Dispose();
                Util.Erros.Processar_Erro(ex);
                return false;
            }
            finally
            {
                // Only a connection that is still open gets closed.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) { objConexao.Fechar(); }
            }

            objFiltro.Dock = DockStyle.Top;
            XtraUserControl xtraUcFiltro = new XtraUserControl();
            xtraUcFiltro.Controls.Add(objFiltro);
            string sPlano = string.Empty;

            CALTARIXFormularios caltarix = new CALTARIXFormularios();
            caltarix.CALTARIX_Formulario_Generico_Validar += (s, e) =>
            {
                // Runs when the user confirms and copies the selected account ID into sPlano,
                // which is read after the window closes; a blank selection blocks acceptance and
                // shows the message.
                sPlano = objFiltro.Conta_Fluxo_Caixa?.ID ?? string.Empty;
                e.CALTARIX_Preenchido = !string.IsNullOrWhiteSpace(sPlano);
                if (!e.CALTARIX_Preenchido) { e.CALTARIX_Mensagem_Nao_Preenchimento = "Escolha o plano de contas."; }
            };
            // The window height follows the filter: a 30-pixel filter gives 560 by 200, and any
            // height under 22 counts as 22, so the minimum is 192.
            if (!caltarix.CALTARIX_Exibir_Janela_UserControl("Plano de Contas", "Digite parte do nome ou do código para procurar.", xtraUcFiltro, new Size(560, 170 + Math.Max(objFiltro.Height, 22)), new Padding(30, 30, 10, 10))) { return false; }
            escolha.ID = sPlano.Trim();
            return true;
        }

        public static bool Selecionar_Funcionario(out Escolha escolha)
        {
            escolha = new Escolha();
            CALTARIXFormularios caltarix = new CALTARIXFormularios();
            // An empty list is treated the same as a cancel.
            if (!caltarix.CALTARIX_Exibir_Buscar_Funcionarios(out List<clsFuncionario> lstFuncionario, false, CALTARIXFormularios.eFunc_Tipo_Ordenacao.Padrao) || lstFuncionario.Count == 0) { return false; }
            escolha.ID = lstFuncionario[0].ID.Trim();
            return true;
        }

        public class Escolha
        {
            public string ID { get; set; } = string.Empty;
            /// <summary>
            /// int.MinValue marks that no account was chosen.
            /// </summary>
            public int Conta { get; set; } = int.MinValue;
        }
    }
}

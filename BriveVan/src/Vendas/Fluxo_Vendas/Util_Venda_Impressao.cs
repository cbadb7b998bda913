using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using CrystalDecisions.Shared;
using CALTARIX;
using CALTARIX.Extensions;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Componentes.CALTARIXCustomRPT;
using BriveVan.Componentes.CALTARIXCrystalReports;
using static BriveVan.Componentes.CALTARIXCrystalReports.CALTARIXCrystalPool;
using BriveVan.Utilitario;

namespace BriveVan.Vendas.Fluxo_Vendas
{
    /// <summary>
    /// Rotinas de Preparação da Impressão visual dos documentos de Vendas
    /// </summary>
    public static class Util_Venda_Impressao
    {
        #region Métodos Públicos

        /// <summary>
        /// Callback chamada imediatamente antes de imprimir um documento, que a rotina de impressão
        /// de Orçamentos nos customizados deve definir os parâmetros de controle de impressão RPT e SelectionFormula,
        /// e definir Cancelar para falso se a impressão não deve ser cancelada.
        /// </summary>
        /// <param name="evt">Parâmetro que será alterado com os dados que afetam a impressão</param>
        /// <param name="sSebu_Pkey">Identificação do Sell Order Budget sendo impresso</param>
        public static void Imprimir_Orcamento(Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT.CALTARIXImprimirEventArgs evt, string sSebu_Pkey, string sFonte)
        {
            // Each early return below leaves evt.Cancelar unchanged, so printing goes ahead only
            // after every step passes.
            System.Exception erro = Negocios.Vendas.Impressao.Venda_Impressao.Preparar_Orcamento(sSebu_Pkey, evt.RPT, out Negocios.Vendas.Impressao.Venda_Impressao.Resultado resultado);
            if (erro != null)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(erro);
                return;
            }

            // Any blocking message stops the print. All messages are shown together, one per line.
            if (resultado.Mensagens_Bloqueio.Count > 0)
            {
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Aviso(String.Join(Environment.NewLine, resultado.Mensagens_Bloqueio));
                return;
            }

            // Restrictions need authorization. The indicator is stopped while the user is asked
            // and restarted only once validation passes.
            if (resultado.Restricoes.Count > 0)
            {
                Util.Trabalho.Descansar();
                var rest = new BriveVan._Util.Seguranca.clsRestricoes();
                rest.Adicionar(resultado.Restricoes);
                if (!rest.Validar(resultado.Numero, sSebu_Pkey, sFonte, "Autorização para impressão do orçamento " + resultado.Numero))
                    return;

                Util.Trabalho.Iniciar();
            }

            // Enviar o reporte do resultado
            evt.RPT = resultado.RPT;
            evt.SelectionFormula = resultado.Filtro;
            foreach (var kv in resultado.Formulas)
                evt.caltarixCrystalReports.CALTARIX_Adicionar_Formula(kv.Key, kv.Value);

            // Runs after evt is filled and before Cancelar is cleared. A marking failure therefore
            // cancels the print.
            erro = Negocios.Vendas.Impressao.Venda_Impressao.Marcar_Impresso_Orcamento(sSebu_Pkey);
            if (erro != null)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(erro);
                return;
            }

            evt.Cancelar = false;
        }

        /// <summary>
        /// Callback chamada imediatamente antes de imprimir um documento que a rotina de impressão
        /// de Pedidos nos customizados deve definir os parâmetros de controle de impressão RPT e SelectionFormula,
        /// e definir Cancelar para falso se a impressão não deve ser cancelada.
        /// </summary>
        /// <param name="evt">Parâmetro que será alterado com os dados que afetam a impressão</param>
        /// <param name="sSelo_Pkey">Identificação do Sale_Order sendo impresso</param>
        public static void Imprimir_Pedido(Componentes.CALTARIXCustomRPT.CALTARIXCustomRPT.CALTARIXImprimirEventArgs evt, string sSelo_Pkey)
        {
            // Without a custom report row, the class sent to preparation is empty.
            string sClasse = evt.CALTARIX_Custom_Report_Row == null ? string.Empty : evt.CALTARIX_Custom_Report_Row["ccrpt_class"].ToString();

            System.Exception erro = Negocios.Vendas.Impressao.Venda_Impressao.Preparar_Pedido(sSelo_Pkey, evt.RPT, sClasse, out Negocios.Vendas.Impressao.Venda_Impressao.Resultado resultado);
            if (erro != null)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(erro);
                return;
            }

            // f_moeda is dropped when the report lacks that formula. It is kept when the formulas
            // cannot be read (null).
            if (resultado.Formulas.ContainsKey("f_moeda"))
            {
                HashSet<string> aF = _Formulas_do_Relatorio(resultado.RPT);
                if (aF != null && !aF.Contains("f_moeda"))
                    resultado.Formulas.Remove("f_moeda");
            }
            // The form check runs only when the order fills form item slots.
            if (resultado.Itens_Formulario > 0)
            {
                string sErro = _Conferir_Formulario(resultado.RPT, resultado);
                if (sErro != string.Empty)
                {
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso(sErro);
                    return;
                }
            }
            // Enviar o reporte do resultado
            evt.RPT = resultado.RPT;
            evt.SelectionFormula = resultado.Filtro;
            foreach (var kv in resultado.Formulas)
                evt.caltarixCrystalReports.CALTARIX_Adicionar_Formula(kv.Key, kv.Value);

            evt.Cancelar = false;
        }

        /// <summary>
        /// Exporta o custom report de criação de pedidos em modo geração múltipla
        /// </summary>
        /// <param name="sSelo_Pkey">Pkey do pedido</param>
        /// <param name="sRPT_Modelo">RPT do modelo padrão de pedidos</param>
        /// <param name="sClasse_Modelos">Classe de modelos padrão de pedidos</param>
        /// <param name="objModo">objModo que indica como a fila do pool será processada</param>
        /// <param name="listArquivos">Lista que recebe os arquivos gerados</param>
        /// <param name="objConexao">Conexao aberta</param>
        /// <returns>exception</returns>
        public static Exception Exportar_Pedido(string sSelo_Pkey, string sRPT_Modelo, string sClasse_Modelos, Modo objModo, List<string> listArquivos, ConexaoSqlClient objConexao = null)
        {
            // Same preparation as Imprimir_Pedido, but errors are returned instead of shown. Form
            // problems are prefixed with the order number.
            System.Exception erro = Negocios.Vendas.Impressao.Venda_Impressao.Preparar_Pedido(sSelo_Pkey, sRPT_Modelo, sClasse_Modelos, out Negocios.Vendas.Impressao.Venda_Impressao.Resultado resultado, objConexao);
            if (erro != null)
                return erro;

            if (resultado.Formulas.ContainsKey("f_moeda"))
            {
                HashSet<string> aF = _Formulas_do_Relatorio(resultado.RPT);
                if (aF != null && !aF.Contains("f_moeda"))
                    resultado.Formulas.Remove("f_moeda");
            }
            if (resultado.Itens_Formulario > 0)
            {
                string sErro = _Conferir_Formulario(resultado.RPT, resultado);
                if (sErro != string.Empty)
                    return new MensagemInformativa_Exception("Pedido " + resultado.Numero + ": " + sErro);
            }

            // Criar o CALTARIXCrystalReport
            var rel = new CALTARIXCrystalReports();
            // The report gets the same filter and formulas the interactive print would use.
            rel.CALTARIX_SelectionFormula = resultado.Filtro;
            foreach (var kv in resultado.Formulas) {
                rel.CALTARIX_Adicionar_Formula(kv.Key, kv.Value);
            }

            // Criar um Pool, acionar o processo de criação de pedidos com a exportação para o pool, e exportar para cada um dos formatos
            var pool = new CALTARIXCrystalPool();
            // Output files are named from "Pedido_" plus the order number.
            erro = pool.CALTARIX_Renderizar_e_Adicionar(rel, resultado.RPT, "Pedido_" + resultado.Numero, "");
            if (erro != null)
                return erro;

            List<string> listGerados;
            // objModo decides how the pool queue is processed. listArquivos must be non-null
            // whenever files are generated.
            erro = pool.CALTARIX_Processar_Fila(objModo, out listGerados, false);
            if (erro != null)
                return erro;

            if (listGerados != null)
                listArquivos.AddRange(listGerados);

            return null;
        }

        #endregion

        #region Métodos Privados
        /// <summary>
        /// Verificar a formula com os Itens
        /// </summary>
        /// <returns>
        /// Caso esteja  tudo preenchido e okacio, retorna vazio. Caso tenha algo pendente,
        /// retorna uma mensagem
        /// </returns>
        private static string _Conferir_Formulario(string sRPT, Negocios.Vendas.Impressao.Venda_Impressao.Resultado resultado)
        {
            // Null means the report could not be read. The check then passes and returns empty.
            HashSet<string> setFormulas = _Formulas_do_Relatorio(sRPT);
            if (setFormulas == null)
                return string.Empty;

            // fE holds formulas the order provides that the report does not define. When there are
            // none, the form fits.
            var fE = resultado.Formulas.Keys.Where(k => !setFormulas.Contains(k)).ToList();
            if (fE.Count == 0)
                return string.Empty;

            // Calcular o numero máximo de itens
            var n = 0;
            // Counts consecutive two-digit item slots from 01. With Qtde_Item_01 through
            // Qtde_Item_12 present and _13 absent, n is 12; a gap ends the count.
            while (setFormulas.Contains(string.Format("Qtde_Item_{0:00}", n+1)))
                n++;

            // More items than slots gives the capacity message. Otherwise the missing formulas are
            // listed.
            if (resultado.Itens_Formulario > n)
            {
                return string.Format("O formulário {0} comporta até {1} itens, e o pedido tem {2}.",
                    sRPT, n, resultado.Itens_Formulario);
            }
            else
            {
                return "O relatório " + sRPT + " não tem as fórmulas que o formulário preenche: " + String.Join(", ", fE) + ".";
            }
        }

        /// <summary>
        /// Pegar o nome das formulas no crystal report publicado
        /// </summary>
        /// <param name="sRPT"></param>
        /// <returns>Case formulas, retorna uma lista de formulas. Caso não caso tenha, retorna null</returns>
        private static HashSet<string> _Formulas_do_Relatorio(string sRPT)
        {
            // Returns null on any failure, including a report file that does not exist.
            CALTARIX.ConexaoSqlClient objConexao = null;
            CrystalDecisions.CrystalReports.Engine.ReportDocument rpt = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                string sPath = BriveVan.Objetos.clsParametro.Pegar(objConexao, "REPORT_DIRECTORY", "").Valor;
                // The connection is only needed for the directory parameter and is closed before
                // the report loads.
                objConexao.Fechar();

                // With no REPORT_DIRECTORY set, sRPT is resolved as a relative path.
                if (string.IsNullOrEmpty(sPath))
                {
                    sPath = string.Empty;
                }

                var sCaminho = Path.Combine(sPath, sRPT);
                if (!File.Exists(sCaminho))
                    return null;

                rpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                // The report is opened from a temporary copy rather than the published file
                // itself.
                rpt.Load(sCaminho, OpenReportMethod.OpenReportByTempCopy);

                // Names compare case-insensitively, so "F_MOEDA" matches "f_moeda".
                HashSet<string> setFormulas = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition field in rpt.DataDefinition.FormulaFields)
                    setFormulas.Add(field.Name);
                
                return setFormulas;
            }
            catch
            {
                return null;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();

                // The report document is closed and disposed whether loading succeeded or failed.
                if (rpt != null)
                {
                    rpt.Close();
                    rpt.Dispose();
                }
            }
        }
        #endregion
    }
}

/*
 * Loads, validates, saves and reviews the entry-cost setup of a movement type through
 * clsTipo_Movimento_Custo. Each method that reads the database uses the connection it is given;
 * otherwise it opens one from the logon string and closes only that one in its finally block.
 * Salvar runs in a fixed order: it checks the formulas and fields with no database access, then
 * loads the type, applies the Bloqueio_ checks, gathers branch-credit warnings, stops there unless
 * the warnings are confirmed, and finally picks a model and writes. Expected failures come back as
 * returned exceptions, while anything thrown inside propagates after the finally block.
 */
using CALTARIX;
using BriveVan.Global;
using BriveVan.Objetos;
using System;
using System.Collections.Generic;
using System.Data;

namespace BriveVan.Negocios.Fiscal.Tipo_Movimento
{
    public static class Tipo_Movimento_Custo
    {
        /// <summary>
        /// Sets objCusto only on success and leaves it null on any returned error; a type that is
        /// not found gives an informational exception instead of a throw.
        /// </summary>
        public static Exception Carregar(int iMoty_ID, out clsTipo_Movimento_Custo objCusto, ConexaoSqlClient objConexao = null)
        {
            objCusto = null;

            bool bFechar = false;
            try
            {
                // bFechar records that this method owns the connection, so the finally block
                // closes only a connection opened here.
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar = true;
                }

                clsTipo_Movimento_Custo objTipo = new clsTipo_Movimento_Custo(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objTipo.Tipo_Movimento_ID = iMoty_ID;

                if (objTipo.Carregar() == false)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("O tipo de movimento {0} não foi encontrado. Atualize a lista e tente de novo.", iMoty_ID));

                objCusto = objTipo;

                return null;
            }
            finally
            {
                // A connection supplied by the caller is left open even when the method fails.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    if (bFechar)
                        objConexao.Fechar();
                }
            }
        }

        // O custo de entrada só se configura em tipo de entrada, ativo e que gera nota.
        public static string Bloqueio_Configuracao(clsTipo_Movimento_Custo objCusto)
        {
            // The checks run in order and the first one that fails gives the message; an empty
            // string means the setup may go ahead. A type whose Tipo_Movimento_Tipo is anything
            // but "E" is refused before Inativo is examined.
            if (objCusto.Tipo_Movimento_Tipo != "E")
                return "O tipo de movimento " + objCusto.Tipo_Movimento_Codigo + " é de saída. O custo de entrada só se configura em tipo de entrada.";

            if (objCusto.Inativo == true)
                return "O tipo de movimento " + objCusto.Tipo_Movimento_Codigo + " está inativo. Reative o tipo antes de configurar o custo de entrada.";

            if (objCusto.Gera_Nota == false)
                return "O tipo de movimento " + objCusto.Tipo_Movimento_Codigo + " não gera nota fiscal e por isso não é usado na entrada de documentos. O custo de entrada só se configura em tipo que gera nota.";

            return string.Empty;
        }

        // Receber importação só vale com CFOP de fora do país.
        public static string Bloqueio_Importacao(clsTipo_Movimento_Custo objCusto)
        {
            // A CFOP_Exterior that holds only whitespace counts as missing.
            if (string.IsNullOrWhiteSpace(objCusto.CFOP_Exterior) == true)
                return "O tipo de movimento " + objCusto.Tipo_Movimento_Codigo + " não tem CFOP de fora do país e por isso não recebe importação.";

            return string.Empty;
        }

        // listAvisos devolve os avisos da validação das fórmulas e do crédito por filial para o usuário confirmar.
        // Com os avisos e sem confirmado_avisos só valida e devolve os avisos, sem gravar nada.
        public static Exception Salvar(int iMoty_ID, string sFormula, string sFormula_Importacao, string sModelo, clsTipo_Movimento_Custo.eAtualizar_Custo eAtualizar_Custo, bool bSugerir_Preco, bool bCusto_Marcado, string sObservacoes, bool bConfirmado_Avisos, out List<string> listAvisos, ConexaoSqlClient objConexao = null)
        {
            // When a main formula is given, the out list from Custo_Formula.Validar replaces this
            // list, so warnings from the main formula come first.
            listAvisos = new List<string>();

            string sFormula_Gravar = string.Empty, sFormula_Importacao_Gravar = string.Empty;
            if (string.IsNullOrWhiteSpace(sFormula) == false)
            {
                // Validar puts the normalised formula in sFormula_Gravar, and that value is used
                // for every later check and for the write.
                Exception vex0 = Custo_Formula.Validar(sFormula, out sFormula_Gravar, out listAvisos);
                if (vex0 != null)
                    return vex0;

                // A formula that Formula_Sozinha treats as zero alone is stored as the literal
                // "0".
                if (Custo_Formula.Formula_Sozinha(sFormula_Gravar, "0") == true)
                    sFormula_Gravar = "0";
            }

            // Custo para importação. É opcional e só vale junto com a fórmula principal.
            sFormula_Importacao_Gravar = string.Empty;
            if (string.IsNullOrWhiteSpace(sFormula_Importacao) == false)
            {
                // Tests the normalised main formula, so a main formula made only of whitespace
                // also rejects the import formula.
                if (sFormula_Gravar.Length == 0)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("A fórmula para importação só vale junto com a fórmula principal. Preencha a fórmula principal ou apague a fórmula para importação.");

                List<string> listAvisos_Importacao;
                // Uses a separate list so each import warning can be given the "Fórmula para
                // importação: " prefix before it joins listAvisos.
                Exception vex0imp = Custo_Formula.Validar(sFormula_Importacao, out sFormula_Importacao_Gravar, out listAvisos_Importacao);
                if (vex0imp != null)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("Fórmula para importação: " + vex0imp.Message);

                if (Custo_Formula.Formula_Sozinha(sFormula_Importacao_Gravar, "0") == true)
                    sFormula_Importacao_Gravar = "0";

                foreach (string sAviso in listAvisos_Importacao)
                    listAvisos.Add("Fórmula para importação: " + sAviso);
            }

            // Com custo médio ou custo zero não há custo novo para perguntar.
            if ((Custo_Formula.Formula_Sozinha(sFormula_Gravar, "@CUSTO_MEDIO") == true
                    || Custo_Formula.Formula_Sozinha(sFormula_Gravar, "0") == true)
                && eAtualizar_Custo == clsTipo_Movimento_Custo.eAtualizar_Custo.Perguntar)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Com custo médio ou custo zero não há custo novo para perguntar. Escolha Não ou Automático em Atualizar custo de reposição.");

            // Sugestão de preço de venda só vale quando o custo de reposição é atualizado perguntando ao usuário.
            if (bSugerir_Preco == true && eAtualizar_Custo != clsTipo_Movimento_Custo.eAtualizar_Custo.Perguntar)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("Sugerir preço de venda só vale quando o custo de reposição é atualizado perguntando. Escolha Perguntar em Atualizar custo de reposição ou desmarque Sugerir preço.");

            // limites dos campos para dar mensagem amigável em vez da mensagem crua do banco.
            if ((sModelo ?? string.Empty).Trim().Length > 40)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception("O código do modelo passa de 40 caracteres.");

            // Both limits count the trimmed text, and the message reports that trimmed length; for
            // example, 510 characters with 5 trailing spaces is reported as 505.
            if ((sObservacoes ?? string.Empty).Trim().Length > 500)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("A observação tem {0} caracteres e cabem 500. Resuma a observação.", sObservacoes.Trim().Length));

            bool bFechar = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar = true;
                }

                clsTipo_Movimento_Custo objCusto = new clsTipo_Movimento_Custo(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objCusto.Tipo_Movimento_ID = iMoty_ID;

                if (objCusto.Carregar() == false)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("O tipo de movimento {0} não foi encontrado. Atualize a lista e tente de novo.", iMoty_ID));

                // The type is loaded again here instead of being trusted from the caller, so a
                // type that was deactivated after the screen loaded it is still refused.
                string sBloqueio = Tipo_Movimento_Custo.Bloqueio_Configuracao(objCusto);
                if (sBloqueio.Length > 0)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(sBloqueio);

                // The import check runs only when an import formula will be saved, so a type
                // without CFOP_Exterior can still keep a main formula alone.
                if (sFormula_Importacao_Gravar.Length > 0
                    && Tipo_Movimento_Custo.Bloqueio_Importacao(objCusto).Length > 0)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(Tipo_Movimento_Custo.Bloqueio_Importacao(objCusto) + " Apague a fórmula para importação.");

                // Branch-credit warnings are gathered only when there is a main formula, and they
                // are added after the formula warnings.
                if (sFormula_Gravar.Length > 0)
                {
                    List<Custo_Credito_Filial.Filial> listFiliais;
                    List<string> listBoletins;
                    Exception vex1 = Custo_Credito_Filial.Carregar(iMoty_ID, out listFiliais, out listBoletins, objConexao);
                    if (vex1 != null)
                        return vex1;

                    listAvisos.AddRange(Custo_Credito_Filial.Avisos_Formula(sFormula_Gravar, listFiliais));
                }

                // A null return here writes nothing, so the caller must look at listAvisos to tell
                // a pending confirmation from a save. For example, one warning with
                // bConfirmado_Avisos false returns null unsaved; the same call with true writes
                // the setup.
                if (listAvisos.Count > 0 && bConfirmado_Avisos == false)
                    return null;

                // A model code is kept only when that model's formula equals the formula being
                // saved; otherwise the model is worked out from the formula, and Modelo is stored
                // empty when no model matches.
                Custo_Formula.Modelo objModelo = Custo_Formula.Pegar_Modelo(sModelo);
                if (objModelo != null && objModelo.Formula != sFormula_Gravar)
                    objModelo = Custo_Formula.Identificar_Modelo(sFormula_Gravar);
                else if (objModelo == null)
                    objModelo = Custo_Formula.Identificar_Modelo(sFormula_Gravar);

                // Every field is replaced on each save, so an empty import formula clears any
                // earlier one.
                objCusto.Formula = sFormula_Gravar;
                objCusto.Formula_Importacao = sFormula_Importacao_Gravar;
                objCusto.Modelo = objModelo == null ? string.Empty : objModelo.Codigo;
                objCusto.Atualizar_Custo = eAtualizar_Custo;
                objCusto.Sugerir_Preco = bSugerir_Preco;
                objCusto.Custo_Marcado = bCusto_Marcado;

                // Records the logged-in user's ID and the observation with the write.
                objCusto.Gravar(BriveVan.Global.GlobalUtil.Logon.Usuario_Logado.ID, sObservacoes);

                return null;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    if (bFechar)
                        objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Marks an already saved cost setup as reviewed, with the same observation limit, loading
        /// and Bloqueio_Configuracao checks as Salvar.
        /// </summary>
        public static Exception Revisar(int iMoty_ID, string sObservacoes, ConexaoSqlClient objConexao = null)
        {
            // This check runs before any connection is opened, so an observation that is too long
            // costs no database access.
            if ((sObservacoes ?? string.Empty).Trim().Length > 500)
                return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("A observação tem {0} caracteres e cabem 500. Resuma a observação.", sObservacoes.Trim().Length));

            bool bFechar = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar = true;
                }

                clsTipo_Movimento_Custo objCusto = new clsTipo_Movimento_Custo(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objCusto.Tipo_Movimento_ID = iMoty_ID;

                if (objCusto.Carregar() == false)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(string.Format("O tipo de movimento {0} não foi encontrado. Atualize a lista e tente de novo.", iMoty_ID));

                string sBloqueio = Tipo_Movimento_Custo.Bloqueio_Configuracao(objCusto);
                if (sBloqueio.Length > 0)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception(sBloqueio);

                // Review needs a stored record with a non-blank formula, so a type that passes the
                // block checks but was never saved is still refused.
                if (objCusto.Existe == false || string.IsNullOrWhiteSpace(objCusto.Formula) == true)
                    return new CALTARIX.Exceptions.MensagemInformativa_Exception("O tipo de movimento " + objCusto.Tipo_Movimento_Codigo + " ainda não tem fórmula de custo gravada. Grave a configuração antes de revisar.");

                // Passes the logged-in user's ID and the observation, as Gravar does in Salvar.
                objCusto.Revisar(BriveVan.Global.GlobalUtil.Logon.Usuario_Logado.ID, sObservacoes);

                return null;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    if (bFechar)
                        objConexao.Fechar();
                }
            }
        }
    }
}

using System;
using System.Data;
using CALTARIX;
using BriveVan.Objetos;
using BriveVan.Objetos.Eventos;
using BriveVan.Global;

namespace BriveVan.Negocios.Financeiro.Pix
{
    /// <summary>
    /// Methods here return validation problems as an Exception value. In Gravar, database failures
    /// are rethrown instead.
    /// </summary>
    public static class Fornecedor_Pix
    {
        /// <summary>
        /// Carrega a chave Pix principal do fornecedor.
        /// Sem fornecedor ou sem linha gravada, devolve tipo 0 e chave em branco.
        /// </summary>
        public static Exception Carregar(string sFornecedor_ID, out int iTipo, out string sChave, ConexaoSqlClient objConexao = null)
        {
            // The outputs are set first, so every early return leaves tipo 0 and a blank key.
            iTipo = 0;
            sChave = string.Empty;

            // Only a connection created here is closed in finally. A connection passed in by the
            // caller stays open.
            bool bFechar = false;
            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar = true;
                }

                // This early return still passes through finally.
                if (string.IsNullOrWhiteSpace(sFornecedor_ID))
                {
                    return null;
                }

                //Aqui eu leio a linha principal do fornecedor.
                DataTable dtPix = clsFornecedor_Pix.Carregar(objConexao, sFornecedor_ID);
                // Only the first row is read. Any further rows are ignored.
                if (dtPix.Rows.Count > 0)
                {
                    iTipo = Convert.ToInt32(dtPix.Rows[0]["fopx_tipo"]);
                    sChave = dtPix.Rows[0]["fopx_chave"].ToString().Trim();
                }

                return null;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bFechar) objConexao.Fechar();
                }
            }
        }

        /// <summary>
        /// Olha a chave Pix sem gravar nada.
        /// Tipo 0 e chave em branco só significam "sem Pix", isso vale.
        /// </summary>
        public static Exception Conferir(int iTipo, string sChave)
        {
            // Tipo 0 with a blank key is accepted without checks. Anything else goes through
            // Chave_Pix.Validar, and the normalized key it produces is discarded.
            if (iTipo == 0 && string.IsNullOrWhiteSpace(sChave))
            {
                return null;
            }

            string sNormalizado;
            return Chave_Pix.Validar(iTipo, sChave, out sNormalizado);
        }

        /// <summary>
        /// Grava a chave Pix principal do fornecedor.
        ///
        /// Tipo 0 com chave em branco retira a chave Pix.
        ///
        /// Só grava se mudou e se a chave é válida.
        /// Se mudou de verdade, deixa um rastro na tabela de eventos.
        /// </summary>
        public static Exception Gravar(string sFornecedor_ID, string sDocumento, int iTipo, string sChave, string sFonte, ConexaoSqlClient objConexao = null)
        {
            bool bFechar = false;
            bool bTransacao = false;

            try
            {
                if (objConexao == null)
                {
                    objConexao = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                    bFechar = true;
                }

                // This stays empty on removal, so a blank key is what gets compared and stored.
                string sChaveNormalizada = string.Empty;

                //Esse é o jeito de retirar a chave Pix: tipo 0 com chave em branco.
                bool bRetirar = (iTipo == 0 && string.IsNullOrWhiteSpace(sChave));

                if (!bRetirar)
                {
                    // From here on only the normalized key is compared, stored and logged. The raw
                    // sChave is never written.
                    Exception exconf = Chave_Pix.Validar(iTipo, sChave, out sChaveNormalizada);
                    if (exconf != null) return exconf;
                }

                int iTipo_Anterior;
                string sChaveAnterior;
                // Passing the same connection keeps Carregar from closing it before the
                // transaction below.
                Exception exLe = Carregar(sFornecedor_ID, out iTipo_Anterior, out sChaveAnterior, objConexao);
                if (exLe != null) return exLe;

                //Na retirada grava o tipo 0. Senão, o tipo que veio.
                int iTipo_Efetivo = bRetirar ? 0 : iTipo;

                //Pode ser que nada tenha mudado. Aí não faz confusão.
                if (iTipo_Anterior == iTipo_Efetivo && sChaveAnterior == sChaveNormalizada)
                {
                    // The comparison is ordinal, against the trimmed stored key. Example: removing
                    // when the stored row is already tipo 0 and blank writes nothing and logs no
                    // event.
                    return null;
                }

                // The transaction starts only after the read, so the save and the event commit or
                // roll back together.
                objConexao.Transacao_Begin();
                bTransacao = true;

                clsFornecedor_Pix.Salvar(objConexao, sFornecedor_ID, iTipo_Efetivo, sChaveNormalizada, GlobalUtil.Logon.Usuario_Logado.ID);

                //Aqui eu anoto a troca, pra dar pra saber de onde veio depois.
                string sDescricao_Evento = bRetirar
                    ? "Chave Pix do fornecedor retirada"
                    : (iTipo_Anterior == 0 ? "Chave Pix do fornecedor incluída" : "Chave Pix do fornecedor trocada");

                // A previous tipo of 0 means there was no key before, so the event is worded as an
                // inclusion.
                GlobalUtil.Seguranca.Registrar_Evento(
                    objConexao,
                    eEventos.Financeiro_Fornecedor_Pix_Alterado,
                    sFonte ?? string.Empty,
                    sDocumento ?? string.Empty,
                    sFornecedor_ID,
                    sDescricao_Evento,
                    null,
                    new System.Collections.Generic.KeyValuePair<string, string>("Tipo_Anterior", Chave_Pix.Descrever_Tipo(iTipo_Anterior)),
                    new System.Collections.Generic.KeyValuePair<string, string>("Chave_Anterior", sChaveAnterior),
                    new System.Collections.Generic.KeyValuePair<string, string>("Tipo_Novo", Chave_Pix.Descrever_Tipo(iTipo_Efetivo)),
                    new System.Collections.Generic.KeyValuePair<string, string>("Chave_Nova", sChaveNormalizada));

                objConexao.Transacao_Commit(false);
                bTransacao = false;

                return null;
            }
            catch
            {
                // Rollback happens only when the transaction was begun. The error is then rethrown
                // to the caller.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bTransacao) objConexao.Transacao_Rollback();
                }
                throw;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    if (bFechar) objConexao.Fechar();
                }
            }
        }
    }
}
